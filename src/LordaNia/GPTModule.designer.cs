namespace LordaNia
{
    internal static class GPTModule
    {
        public static GTPModel CurrentGPTSetting;
    }
}
