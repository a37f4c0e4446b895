/// <summary>
/// Enums for analytics choice, store platform, AdMob banner size and ad queue order; Flurry is
/// implicitly 17, and Priority is implicitly 2.
/// </summary>
public enum Analytics
{
    NoAnalytics,

    Google = 16,
    Flurry
}

public enum Platform
{
    Google = 41,
    Apple = 42,
    Amazon = 43
}

public enum AdmobBannerSize
{
    Banner,
    MediumRectangle,
    IABBanner,
    Leaderboard,
    SmartBanner
}

public enum AdNetworkQueueType
{
    RoundRobin = 1,
    Priority
}
