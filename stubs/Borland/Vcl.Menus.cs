// Stand-in for Borland's VCL for .NET runtime (Borland.Vcl.Menus): main and popup menus, menu
// items with shortcuts, on System.Windows.Forms menus.
namespace Borland.Vcl.Menus
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using SWF = System.Windows.Forms;
    using Borland.Vcl.Classes;

    public class TMenuItem : TComponent, Forms.IChildAdopter
    {
        internal readonly SWF.MenuItem MI = new SWF.MenuItem();
        readonly List<TMenuItem> items = new List<TMenuItem>();
        internal TMenuItem ParentItem;
        /// <summary>The framework menu holding this item's children (a menu bar for a menu's top items).</summary>
        internal SWF.Menu Host;
        string caption = "";
        ushort shortCut;
        public TNotifyEvent OnClick;
        public string Hint = "";
        public int ImageIndex = -1;
        public int Tag;

        public TMenuItem(Component AOwner) : base(AOwner)
        {
            Host = MI;
            // Items with children never run Click here; the VCL runs a parent item's OnClick as
            // its submenu opens.
            MI.Click += (s, e) => { if (items.Count == 0) Click(); };
        }

        public string Caption
        {
            get => caption;
            set { caption = value ?? ""; UpdateText(); }
        }

        void UpdateText()
        {
            string text = caption;
            if (shortCut != 0) text += "\t" + Unit.ShortCutToText(shortCut);
            MI.Text = text;
        }

        public bool Enabled { get => MI.Enabled; set => MI.Enabled = value; }
        public bool Visible { get => MI.Visible; set => MI.Visible = value; }
        public bool Checked { get => MI.Checked; set => MI.Checked = value; }
        public bool RadioItem { get => MI.RadioCheck; set => MI.RadioCheck = value; }
        public int GroupIndex;

        public ushort ShortCut
        {
            get => shortCut;
            set { shortCut = value; UpdateText(); }
        }

        public int Count => items.Count;
        public TMenuItem this[int Index] => items[Index];
        public TMenuItem get_Items(int Index) => items[Index];
        public TMenuItem Parent => ParentItem;
        public int MenuIndex => ParentItem == null ? -1 : ParentItem.items.IndexOf(this);

        public void Add(TMenuItem Item) => Insert(items.Count, Item);

        public void Insert(int Index, TMenuItem Item)
        {
            items.Insert(Index, Item);
            Item.ParentItem = this;
            Host.MenuItems.Add(Index, Item.MI);
        }

        public void Delete(int Index)
        {
            var item = items[Index];
            items.RemoveAt(Index);
            Host.MenuItems.Remove(item.MI);
            item.ParentItem = null;
        }

        public void Remove(TMenuItem Item) { int i = items.IndexOf(Item); if (i >= 0) Delete(i); }

        public void Clear()
        {
            while (items.Count > 0) Delete(items.Count - 1);
        }

        /// <summary>Runs the item as a click would.</summary>
        public virtual void Click()
        {
            if (MI.Enabled) OnClick?.Invoke(this);
        }

        public bool Adopt(TComponent Child)
        {
            var item = Child as TMenuItem;
            if (item == null) return false;
            Add(item);
            return true;
        }

        internal bool DispatchShortCut(ushort sc)
        {
            if (!MI.Enabled || !MI.Visible) return false;
            if (shortCut == sc && items.Count == 0) { Click(); return true; }
            foreach (var i in items) if (i.DispatchShortCut(sc)) return true;
            return false;
        }
    }

    public class TMenu : TComponent, Forms.IChildAdopter
    {
        protected readonly TMenuItem items;
        public Controls.TImageList Images;

        public TMenu(Component AOwner) : base(AOwner) { items = new TMenuItem(AOwner); }

        /// <summary>The top-level items.</summary>
        public TMenuItem Items => items;

        public bool Adopt(TComponent Child)
        {
            var item = Child as TMenuItem;
            if (item == null) return false;
            items.Add(item);
            return true;
        }

        /// <summary>Runs the item whose shortcut is this key combination; true when there was one.</summary>
        public bool DispatchShortCut(SWF.Keys keyData)
        {
            ushort sc = Unit.ShortCutFromKeys(keyData);
            if (sc == 0) return false;
            for (int i = 0; i < items.Count; i++) if (items[i].DispatchShortCut(sc)) return true;
            return false;
        }
    }

    public class TMainMenu : TMenu
    {
        internal readonly SWF.MainMenu M = new SWF.MainMenu();
        public TMainMenu(Component AOwner) : base(AOwner) { items.Host = M; }
    }

    public class TPopupMenu : TMenu
    {
        internal readonly SWF.ContextMenu CM = new SWF.ContextMenu();
        public TNotifyEvent OnPopup;
        public bool AutoPopup = true;
        public TComponent PopupComponent;

        public TPopupMenu(Component AOwner) : base(AOwner)
        {
            items.Host = CM;
            CM.Popup += (s, e) => { PopupComponent = CM.SourceControl?.Tag as TComponent; OnPopup?.Invoke(this); };
        }


        public void Popup(int X, int Y)
        {
            OnPopup?.Invoke(this);
            var owner = Forms.Unit.Application.MainForm;
            // Nothing is shown when the application has no main form; the VCL shows the menu at
            // the screen point without one.
            if (owner != null) CM.Show(owner.Form, owner.Form.PointToClient(new System.Drawing.Point(X, Y)));
        }
    }

    public static class Unit
    {
        const ushort scShift = 0x2000, scCtrl = 0x4000, scAlt = 0x8000;

        /// <summary>A virtual key code and shift state packed into one shortcut value.</summary>
        public static ushort ShortCut(ushort Key, TShiftState Shift)
        {
            // A key above 255 keeps only its low byte; the VCL's ShortCut returns 0 for such a
            // key.
            ushort sc = (ushort)(Key & 0xFF);
            if ((Shift & TShiftState.ssShift) != 0) sc |= scShift;
            if ((Shift & TShiftState.ssCtrl) != 0) sc |= scCtrl;
            if ((Shift & TShiftState.ssAlt) != 0) sc |= scAlt;
            return sc;
        }

        internal static ushort ShortCutFromKeys(SWF.Keys k)
        {
            int key = (int)(k & SWF.Keys.KeyCode);
            if (key == 0 || key == (int)SWF.Keys.ShiftKey || key == (int)SWF.Keys.ControlKey || key == (int)SWF.Keys.Menu) return 0;
            ushort sc = (ushort)key;
            if ((k & SWF.Keys.Shift) != 0) sc |= scShift;
            if ((k & SWF.Keys.Control) != 0) sc |= scCtrl;
            if ((k & SWF.Keys.Alt) != 0) sc |= scAlt;
            return sc;
        }

        public static string ShortCutToText(ushort sc)
        {
            string text = "";
            if ((sc & scCtrl) != 0) text += "Ctrl+";
            if ((sc & scShift) != 0) text += "Shift+";
            if ((sc & scAlt) != 0) text += "Alt+";
            var key = (SWF.Keys)(sc & 0xFF);
            // Names come from the Keys enum, so the digit 1 reads "D1" and Delete reads "Delete";
            // the VCL gives "1" and "Del".
            return text + (key == SWF.Keys.Return ? "Enter" : key.ToString());
        }
    }
}
