namespace PCGame
{
    /// <summary>
    /// The PC build's platform side, driven by GameLaunch. Its channel is the Flash (FC) platform.
    /// </summary>
    public static class PCApp
    {
        public static PCChannelSDKBase Channel { get { return FlashChannelSDK.Instance; } }

        public static void Start()
        {
            Channel.Init();
        }

        /// <summary>
        /// The Flash channel has no per-frame work: its login answer comes back by coroutine.
        /// </summary>
        public static void Update()
        {
        }

        /// <summary>
        /// A game started by the FC hall (it passes a token) reopens the hall when it quits.
        /// </summary>
        public static bool ShouldNotifyHallExit()
        {
            return !string.IsNullOrEmpty(FlashChannelSDK.Instance.Token);
        }
    }
}
