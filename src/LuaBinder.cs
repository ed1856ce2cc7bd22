using LuaInterface;

public static class LuaBinder
{
	public static void Bind(LuaState L)
	{
		AboutVFXGhostItemWrap.Register(L);
		AboutVFXGhostTrailWrap.Register(L);
		ApplicationEventHandlerWrap.Register(L);
		AvtarWrap.Register(L);
		BottleSetWrap.Register(L);
		CameraBloomGradingWrap.Register(L);
		Core_CameraActiveMgrWrap.Register(L);
		Core_Common_LuaBehaviourWrap.Register(L);
		Core_Common_LuaPanelWrap.Register(L);
		Core_Common_LuaUIEventListenerWrap.Register(L);
		Core_Utilities_EncryptUtilWrap.Register(L);
		Core_Utilities_LocalNotificationWrap.Register(L);
		Core_Utilities_OSUtilWrap.Register(L);
		Core_Utilities_UIUtilWrap.Register(L);
		DataAnalysisToSDKWrap.Register(L);
		Downloader_DownloadConfigurationWrap.Register(L);
		GameConfigWrap.Register(L);
		GameFramework_AssetManagerWrap.Register(L);
		GameFramework_BundleCfgWrap.Register(L);
		GameFramework_BundleManagerWrap.Register(L);
		GameFramework_DownLoadFileWrap.Register(L);
		GameFramework_MultiDownloaderWrap.Register(L);
		MyUICenterOnChildWrap.Register(L);
		NcCurveAnimationWrap.Register(L);
		SymbolLabelWrap.Register(L);
		TipUIWrap.Register(L);
		UIBlurMBCreateWrap.Register(L);
		UIDragDropListenerWrap.Register(L);
		UILabelHGradientWrap.Register(L);
		UIScrollViewExExWrap.Register(L);
		UIScrollViewExWrap.Register(L);
		UITextListWrap.Register(L);
		UnityEngine_GraphicsWrap.Register(L);
		UnityEngine_LocationInfoWrap.Register(L);
		UnityEngine_LocationServiceStatusWrap.Register(L);
		UnityEngine_RenderTextureFormatWrap.Register(L);
		UnityEngine_Video_VideoRenderModeWrap.Register(L);
		UnityEngine_WrapModeWrap.Register(L);
		VoiceInterfaceWrap.Register(L);
	}
}
