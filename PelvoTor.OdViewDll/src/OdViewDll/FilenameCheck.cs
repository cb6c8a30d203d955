/*
 * Holds one static, replaceable hook that checks a filename and may rewrite it through the ref
 * parameter. It answers with ignore, save under the new name or cancel. Instance stays null until
 * a subclass is assigned.
 */
namespace PelvoTor.OdViewDll
{
    public abstract class FilenameCheck
    {
        public enum CheckResult
        {
            Ignore = 0, 
            SaveRenamed = 1, 
            Cancel = 2
        }

        public abstract CheckResult CheckForAutoSaveName(ref string filename);

        static private FilenameCheck s_check;
        public static FilenameCheck Instance
        {
            get
            {
                return s_check;
            }
            set
            {
                s_check = value;
            }
        }
    }
}
