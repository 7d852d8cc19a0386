namespace ActionCS.Properties
{
    // 埋め込みリソース Properties/Resources.resx へのアクセス
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan =
            new System.Resources.ResourceManager( "ActionCS.Properties.Resources", typeof( Resources ).Assembly );

        // 送信・終了時の効果音 (WAV)
        internal static System.IO.UnmanagedMemoryStream SE10
        {
            get { return resourceMan.GetStream( "SE10" ); }
        }
    }
}
