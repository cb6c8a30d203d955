/*
 * Enumerates the direct children of the scripting root folder by index, fetching the root again on
 * every access so the current folder is used.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using PelvoTor.clr;

namespace PelvoTor.Scripter
{
   public class ScriptEnumerator : IEnumerator, IEnumerator<LcOpSavedItem>
   {
      public static LcOpFolderItem Root
      {
         get { return LcAnScriptGUI.Instance().GetRootFolder(); }
      }

      public ScriptEnumerator()
      {
      }

      private int m_pos = -1;

      private LcOpSavedItem CurrentItem
      {
         get { return Root.GetChild(m_pos); }
      }

      #region IEnumerator<LcOpSavedItem> Members

      LcOpSavedItem IEnumerator<LcOpSavedItem>.Current
      {
         get { return CurrentItem; }
      }

      #endregion

      #region IDisposable Members

      void IDisposable.Dispose()
      {
      }

      #endregion

      #region IEnumerator Members

      object IEnumerator.Current
      {
         get { return CurrentItem; }
      }

      /// <summary>
      /// The position advances before the check, so with two children the calls return true at 0,
      /// true at 1 and false at 2. A null root also returns false. Current is only meaningful after
      /// a true result.
      /// </summary>
      bool IEnumerator.MoveNext()
      {
         ++m_pos;
         LcOpFolderItem root = Root;
         if (root == null)
            return false;
         int numChildren = root.GetNumChildren();
         return (m_pos < numChildren);
      }

      void IEnumerator.Reset()
      {
         m_pos = -1;
      }
      #endregion
   }
}
