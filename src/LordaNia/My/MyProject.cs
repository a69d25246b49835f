namespace LordaNia.My
{
    internal static class MyProject
    {
        internal static class Forms
        {
            private static FrmMain _FrmMain;

            // The default instance, as VB's My gives it: made on first use and again once disposed.
            public static FrmMain FrmMain
            {
                get
                {
                    if (_FrmMain is null || _FrmMain.IsDisposed)
                        _FrmMain = new FrmMain();
                    return _FrmMain;
                }
            }
        }
    }
}
