// Stand-in for the maker's viewer drop-down (CommonCustomControlLib): an ordered list of entries,
// each a text and a second string (a viewer type or a shortcut's path). A click reports itself,
// then drops the entries below the control; choosing an enabled entry selects it, and a shortcut's
// "Delete" sub-entry removes it. The designer's look properties are only held.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonLib;

namespace CommonCustomControlLib
{
    public enum Direction { Down }

    public enum CustomComboBoxStyle { DropDownList }

    public class CustomComboBoxEx : Button, ISupportInitialize
    {
        private readonly List<KeyValuePair<string, string>> m_Items = new List<KeyValuePair<string, string>>();
        private readonly List<string> m_DisabledTypes = new List<string>();

        public event EventHandler ComboBoxClickEvent;
        public event EventHandler ExcuteEvent;
        public event EventHandler DeleteEvent;

        public CustomComboBoxEx()
        {
            Text = "▼";
            ContextMenuStrip = new ContextMenuStrip();
        }

        /// <summary>Entries 0..nMaxDefaultViewer are default viewers; those after them but the last are shortcuts.</summary>
        public int nMaxDefaultViewer { get; set; }
        public int SelectedIndex { get; set; }
        public MAN_TYPE CurrentManType { get; set; }
        public Image[] BackgroundImageSet { get; set; }
        public Direction Direction { get; set; }
        public Image[] DropDownAreaImageSet { get; set; }
        public Color[] DropDownListColor { get; set; }
        public int EditAbleIndex { get; set; }
        public Color[] ForeColorSet { get; set; }
        public int HorizontalMargin { get; set; }
        public Image ScrollAreaImage { get; set; }
        public bool SearchEnabled { get; set; }
        public CustomComboBoxStyle Style { get; set; }
        public Image ThumbBottomImage { get; set; }
        public Image ThumbBottomSpanImage { get; set; }
        public Image ThumbMiddleImage { get; set; }
        public Image ThumbTopImage { get; set; }
        public Image ThumbTopSpanImage { get; set; }

        public int Count
        {
            get { return m_Items.Count; }
        }

        public void Add(string text, string type)
        {
            m_Items.Add(new KeyValuePair<string, string>(text, type));
        }

        public void Insert(int index, string text, string path)
        {
            m_Items.Insert(index, new KeyValuePair<string, string>(text, path));
        }

        public void Clear()
        {
            m_Items.Clear();
            m_DisabledTypes.Clear();
        }

        public string GetItemText(int index)
        {
            return m_Items[index].Key;
        }

        public string GetItemPath(int index)
        {
            return m_Items[index].Value;
        }

        public string GetItemType()
        {
            return SelectedIndex >= 0 && SelectedIndex < Count ? GetItemPath(SelectedIndex) : "";
        }

        public string GetItemPath()
        {
            return GetItemType();
        }

        public void AddDisableItemIndex(string type)
        {
            m_DisabledTypes.Add(type);
        }

        /// <summary>Just above the last entry, so entries inserted here keep their order.</summary>
        public int GetAddPosition()
        {
            return Count - 1;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (ComboBoxClickEvent != null)
                ComboBoxClickEvent(this, e);

            ContextMenuStrip.Items.Clear();
            for (int i = 0; i < Count; i++)
            {
                int index = i;
                ToolStripMenuItem item = new ToolStripMenuItem(GetItemText(i));
                item.Enabled = !m_DisabledTypes.Contains(GetItemPath(i));
                item.Click += delegate { Choose(index); };
                if (i > nMaxDefaultViewer && i < Count - 1)
                    item.DropDownItems.Add("Delete", null, delegate { Delete(index); });
                ContextMenuStrip.Items.Add(item);
            }
            ContextMenuStrip.Show(this, new Point(0, Height));
        }

        private void Choose(int index)
        {
            SelectedIndex = index;
            if (ExcuteEvent != null)
                ExcuteEvent(this, EventArgs.Empty);
        }

        private void Delete(int index)
        {
            m_Items.RemoveAt(index);
            if (DeleteEvent != null)
                DeleteEvent(this, EventArgs.Empty);
        }
    }
}
