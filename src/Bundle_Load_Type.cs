/// <summary>
/// Where a bundle is looked for first: files shipped or unpacked locally, the download cache, or
/// the remote server.
/// </summary>
public enum Bundle_Load_Type
{
    Local_Priority,
    Cache_Priority,
    Remote_Priority,
}
