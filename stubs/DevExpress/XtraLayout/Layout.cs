// Stands in for DevExpress.XtraLayout (DevExpress WinForms suite): a layout control that places each item's control
// with its caption at the item's Location/Size (items without a size flow down one under another).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; }
        public int Right { get; }
        public int Top { get; }
        public int Bottom { get; }
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }
    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize }

    public class BaseLayoutItem : ISupportInitialize
    {
        public string Name { get; set; }
        public string Text { get; set; } = "";
        Utils.Padding? m_padding;
        public string CustomizationFormText { get; set; }
        /// <summary>Space around the item's caption and control (2 on each side unless set).</summary>
        public Utils.Padding Padding { get { return m_padding ?? new Utils.Padding(2, 2, 2, 2); } set { m_padding = value; } }
        internal bool PaddingSet { get { return m_padding.HasValue; } }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public bool TextVisible { get; set; } = true;
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public Image Image { get; set; }
        public Size MaxSize { get; set; }
        public Size MinSize { get; set; }
        /// <summary>
        /// MaxSize, MinSize and SizeConstraintsType are stored, but Arrange never reads them, so no
        /// item is held to them in this stub; in the library they bound the item's size when
        /// SizeConstraintsType is Custom.
        /// </summary>
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public TextAlignModeItem TextAlignMode { get; set; }
        public Locations TextLocation { get; set; }
        public Size TextSize { get; set; }
        public int TextToControlDistance { get; set; } = 5;
    }

    /// <summary>Space left empty in the layout (it holds no control).</summary>
    public class EmptySpaceItem : BaseLayoutItem
    {
        public bool AllowHotTrack { get; set; }
        public Size TextSize { get; set; }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public ItemCollection<BaseLayoutItem> Items { get; } = new ItemCollection<BaseLayoutItem>();
    }

    /// <summary>Places the controls of Root's items (and of nested groups) with a caption label each.</summary>
    public class LayoutControl : Control, ISupportInitialize
    {
        const int ItemPadding = 2;
        readonly Dictionary<LayoutControlItem, Label> m_captions = new Dictionary<LayoutControlItem, Label>();
        LayoutControlGroup m_root = new LayoutControlGroup();

        /// <summary>Items taken out of the layout: their controls are hidden.</summary>
        public ItemCollection<BaseLayoutItem> HiddenItems { get; } = new ItemCollection<BaseLayoutItem>();
        public LayoutControlGroup Root { get { return m_root; } set { m_root = value ?? new LayoutControlGroup(); PerformLayout(); } }
        public void BeginInit() { }
        public void EndInit() { PerformLayout(); }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int flowY = 0;
            Arrange(m_root, m_root.Location, ref flowY);
        }

        void Arrange(LayoutControlGroup group, Point origin, ref int flowY)
        {
            foreach (BaseLayoutItem child in group.Items)
            {
                Utils.Padding inset = group.PaddingSet ? group.Padding : new Utils.Padding();
                Point at = new Point(origin.X + child.Location.X + inset.Left, origin.Y + child.Location.Y + inset.Top);
                if (child is LayoutControlGroup) Arrange((LayoutControlGroup)child, at, ref flowY);
                LayoutControlItem item = child as LayoutControlItem;
                if (item == null || item.Control == null) continue;
                if (HiddenItems.Contains(item)) { item.Control.Visible = false; continue; }
                Utils.Padding p = item.Padding;
                Label caption = Caption(item);
                bool shown = HasCaption(item);
                Size captionSize = item.TextSize.IsEmpty ? caption.PreferredSize : item.TextSize;
                if (item.TextAlignMode == TextAlignModeItem.AutoSize) captionSize.Width = caption.PreferredSize.Width;
                // Only Top puts the caption above the control. Every other TextLocation, Right and
                // Bottom included, puts it at the left in this stub, while the library puts the
                // caption on the named side.
                bool top = item.TextLocation == Locations.Top;
                int height = item.Control.Height + p.Top + p.Bottom + (top && shown ? caption.PreferredHeight + ItemPadding : 0);
                Rectangle r = item.Size.IsEmpty ? new Rectangle(0, flowY, ClientSize.Width, height) : new Rectangle(at, item.Size);
                flowY = Math.Max(flowY, r.Bottom);
                r = new Rectangle(r.X + p.Left, r.Y + p.Top, Math.Max(0, r.Width - p.Left - p.Right), Math.Max(0, r.Height - p.Top - p.Bottom));
                if (!shown) captionSize = Size.Empty;
                if (top)
                {
                    captionSize.Height = Math.Max(captionSize.Height, shown ? caption.PreferredHeight : 0);
                    caption.SetBounds(r.X, r.Y, r.Width, captionSize.Height);
                    item.Control.SetBounds(r.X, r.Y + captionSize.Height + ItemPadding, r.Width, item.Control.Height);
                }
                else
                {
                    int gap = shown ? captionSize.Width + item.TextToControlDistance : 0;
                    caption.SetBounds(r.X, r.Y, captionSize.Width, r.Height);
                    item.Control.SetBounds(r.X + gap, r.Y + Math.Max(0, (r.Height - item.Control.Height) / 2), Math.Max(0, r.Width - gap), item.Control.Height);
                }
            }
        }

        Label Caption(LayoutControlItem item)
        {
            Label caption;
            if (!m_captions.TryGetValue(item, out caption))
            {
                caption = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft, ImageAlign = ContentAlignment.MiddleLeft };
                m_captions[item] = caption;
                Controls.Add(caption);
            }
            caption.Text = item.Text;
            caption.Image = item.Image;
            caption.Visible = HasCaption(item);
            item.AppearanceItemCaption.ApplyTo(caption);
            return caption;
        }

        static bool HasCaption(LayoutControlItem item) { return item.TextVisible && (item.Text.Length > 0 || item.Image != null); }
    }
}
