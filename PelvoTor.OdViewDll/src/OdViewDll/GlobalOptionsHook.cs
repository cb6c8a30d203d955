namespace PelvoTor.OdViewDll
{
    /// <summary>
    /// Override point that opens the global options dialog.
    /// </summary>
    public abstract class GlobalOptionsHook
    {
        /// <summary>
        /// Requests Pelvotor global options dialog.
        /// </summary>
        /// <param name="advanced">Selects whether the global options are
        /// shown in advanced mode.</param>
        public abstract void Launch(string path, eOptionsMode advanced);

        public enum eOptionsMode
        {
            eNORMAL = 0,
            /// <summary>
            /// Numeric values do not follow declaration order; eADVANCED is 1 and
            /// eADVANCED_IF_SHIFT is 2.
            /// </summary>
            eADVANCED_IF_SHIFT = 2,
            eADVANCED = 1
        }
    }

}
