/// <summary>
/// The platform a build reports (GameConfig.platformTag).
/// </summary>
public enum PlatformDataEnum
{
    None,
    Android,
    IOS,
    PC,
}
