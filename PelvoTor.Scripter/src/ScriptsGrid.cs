/*
 * Shows the tree of saved scripts and folders in a grid with one check column for the active
 * state. The grid hands itself to its base as Interface and answers the IUpdateGrid callbacks for
 * row contents, icons, root items and edits. It also answers ISavedItemElement for renaming,
 * moving, copying and finding items by path. Activation, renaming and moving go through the
 * LcAnScriptGUI singleton, and the items found by path come from its root folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using PelvoTor.Gui;
using PelvoTor.Gui.Utilities;

using PelvoTor.clr;
using PelvoTor.OdViewDll;
using PelvoTor.CommonGUI.SavedItemsGrid;

using GuiInterface;

namespace PelvoTor.Scripter
{
  /// <summary>
  /// A grid for showing a heierarchical structure of scripts in.
  /// </summary>
  public class ScriptsGrid : Grid<LcOpSavedItem>, ISavedItemElement<LcOpSavedItem>, IUpdateGrid<LcOpSavedItem>
  {
    /// <summary>
    /// Index into m_images; the entries of m_image_names must stay in this order.
    /// </summary>
    private enum eIcons
    {
      Folder,
      NumIcons
    };

    /// <summary>
    /// Private store behind the public DeleteKeyPressed event, raised from DeletePressed.
    /// </summary>
    private event EventHandler DeleteKeyEvent;

    /// <summary>
    /// Loaded on the first ImageFor call, in the order of m_image_names.
    /// </summary>
    private Icon[] m_images;
    private string[] m_image_names = new string[] { "FoldersIcon.ico" };
    /// <summary>
    /// Index of the active check column; -1 until SetUpColumns adds it.
    /// </summary>
    private int m_column_active;

    /// <summary>
    /// Construct a new scripts grid.
    /// </summary>
    public ScriptsGrid()
    {
      m_column_active = -1;
      Interface = this;
      SetUpColumns();
      // Each idle notification from the base grid runs IdleUpdate.
      Idle += delegate(object sender, System.EventArgs args) { IdleUpdate(); };
    }

    /// <summary>
    /// Raised when the delete key is pressed in the grid.
    /// </summary>
    public event EventHandler DeleteKeyPressed
    {
      add
      {
        DeleteKeyEvent += value;
      }

      remove
      {
        DeleteKeyEvent -= value;
      }
    }

    /// <summary>
    /// Move the selected item.
    /// </summary>
    /// <param name="delta">An positive or negative integer to specify the direction.</param>
    public void MoveList(int delta)
    {
    }

    private void SetUpColumns()
    {
      m_column_active = AddColumn(NWString.GetResString("Animator_ActiveColumn"),
        (int)NWColType.eCheck);
    }

    #region IUpdateGrid Members

    void IUpdateGrid<LcOpSavedItem>.UpdateFrom(LcOpSavedItem item, RowEntry row)
    {
      // Maps the folder status to the check box: NotActive is unchecked, Active is mixed and
      // AllActive is checked; any other status leaves the cell as it is.
      LcAnScriptGUI.FolderStatus state = LcAnScriptGUI.Instance().IsItemActive(item);
      switch (state)
      {
        case LcAnScriptGUI.FolderStatus.FolderStatus_NotActive:
          row[m_column_active].Value = NWCheckState.NWUncheckedNormal;
          break;
        case LcAnScriptGUI.FolderStatus.FolderStatus_Active:
          row[m_column_active].Value = NWCheckState.NWCheckedMixed;
          break;
        case LcAnScriptGUI.FolderStatus.FolderStatus_AllActive:
          row[m_column_active].Value = NWCheckState.NWCheckedNormal;
          break;
      }
    }

    void IUpdateGrid<LcOpSavedItem>.ColumnChanged(EntryT<LcOpSavedItem> entry, RowEntry row, int column)
    {
      if (column == m_column_active)
      {
        // activate is true only when the cell reads NWUncheckedNormal, so a cell that reads
        // checked or mixed asks for deactivation.
        NWCheckState check_state = (NWCheckState)row[m_column_active].Value;
        bool activate = check_state == NWCheckState.NWUncheckedNormal;
        LcAnScriptGUI.Instance().ChangeActiveStatus(true, entry.Item, activate);
      }
    }

    /// <summary>
    /// Only LcOpFolderItem instances count as folders.
    /// </summary>
    bool IUpdateGrid<LcOpSavedItem>.IsFolder(LcOpSavedItem item)
    {
      return item as LcOpFolderItem != null;
    }

    Icon IUpdateGrid<LcOpSavedItem>.ImageFor(LcOpSavedItem item)
    {
      if (m_images == null)
      {
        m_images = ImageUtils.LoadIcons(m_image_names);
      }

      // Folders get the folder icon; every other item gets no icon.
      if (item as LcOpFolderItem != null)
      {
        return m_images[(int)eIcons.Folder];
      }

      return null;
    }

    IEnumerator<LcOpSavedItem> IUpdateGrid<LcOpSavedItem>.GetRootItems()
    {
      // Hands out a new ScriptEnumerator on each call.
      return new ScriptEnumerator();
    }

    LcOpKernel IUpdateGrid<LcOpSavedItem>.GetState()
    {
      return Bridge.GetRoamerState();
    }

    ISavedItemElement<LcOpSavedItem> IUpdateGrid<LcOpSavedItem>.GetElementInterface()
    {
      return this;
    }

    void IUpdateGrid<LcOpSavedItem>.DeletePressed()
    {
      if(DeleteKeyEvent != null)
        DeleteKeyEvent(this, new EventArgs());
    }

    void IUpdateGrid<LcOpSavedItem>.FinishedUpdating()
    {
    }

    #endregion

    #region ISavedItemElement Interface

    bool ISavedItemElement<LcOpSavedItem>.ReplaceElement(LcOpSavedItem oldElement,
      LcOpSavedItem newElement)
    {
      // Only a change of name is acted on; with the same name nothing is called and false is
      // returned.
      if (oldElement.GetName() != newElement.GetName())
      {
        return LcAnScriptGUI.Instance().RenameItem(false, oldElement, newElement.GetName());
      }
      else
        return false;
    }

    bool ISavedItemElement<LcOpSavedItem>.MoveItem(LcOpGroupItem parent, int index,
      LcOpSavedItem item)
    {
      return LcAnScriptGUI.Instance().MoveItem(true, item, parent, index);
    }

    bool ISavedItemElement<LcOpSavedItem>.InsertItem(LcOpGroupItem parent, int index,
      LcOpSavedItem item)
    {
      // Inserting is refused for every item.
      return false;
    }

    LcOpSavedItem ISavedItemElement<LcOpSavedItem>.GetItem(LcUInt32Vector path)
    {
      // Returns null when no path is given or there is no root folder; otherwise the item at the
      // path under the root.
      if (path != null && LcAnScriptGUI.Instance().GetRootFolder() != null)
      {
        LcOpGroupItem root = (LcOpGroupItem)LcAnScriptGUI.Instance().GetRootFolder();
        return root.GetChild(path);
      }

      return null;
    }

    LcOpSavedItem ISavedItemElement<LcOpSavedItem>.Copy(LcOpSavedItem from)
    {
      // A null source gives null; otherwise the item makes its own copy.
      if (from != null)
      {
        return from.Copy();
      }

      return null;
    }

    #endregion
  }
}
