/*
 * Stand-in for the VSTO ribbon and add-in runtime (Microsoft.Office.Tools.Ribbon,
 * Microsoft.Office.Tools.Excel.ApplicationFactory, Microsoft.Office.Core.RibbonControlSize), which
 * is Windows-only: plain controls with only the members that src/SQLMenu*.cs and
 * src/ThisRibbonCollection.cs call. A combo box raises TextChanged and a check box raises Click
 * when its value changes; a host raises a ribbon's Load and a button's Click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Microsoft.Office.Core
{
    public enum RibbonControlSize { RibbonControlSizeRegular, RibbonControlSizeLarge }
}

namespace Microsoft.Office.Tools.Excel
{
    /// <summary>What the VSTO runtime hands an add-in at load; here only its ribbon factory.</summary>
    public class ApplicationFactory
    {
        private readonly Ribbon.RibbonFactory ribbonFactory = new Ribbon.RibbonFactory();
        public Ribbon.RibbonFactory GetRibbonFactory() => ribbonFactory;
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public class RibbonControlEventArgs : EventArgs { }
    public class RibbonUIEventArgs : EventArgs { }
    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);
    public delegate void RibbonUIEventHandler(object sender, RibbonUIEventArgs e);

    public class RibbonFactory
    {
        public RibbonTab CreateRibbonTab() => new RibbonTab();
        public RibbonGroup CreateRibbonGroup() => new RibbonGroup();
        public RibbonButton CreateRibbonButton() => new RibbonButton();
        public RibbonComboBox CreateRibbonComboBox() => new RibbonComboBox();
        public RibbonCheckBox CreateRibbonCheckBox() => new RibbonCheckBox();
        public RibbonLabel CreateRibbonLabel() => new RibbonLabel();
        public RibbonDropDownItem CreateRibbonDropDownItem() => new RibbonDropDownItem();
    }

    public class RibbonComponent : Component
    {
        public string Label { get; set; }
        public string Name { get; set; }
        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }
        public void PerformLayout() { }
    }

    public class RibbonControl : RibbonComponent
    {
        public bool ShowImage { get; set; }
    }

    public class RibbonDropDownItem : RibbonComponent { }

    public class RibbonLabel : RibbonControl { }

    public class RibbonTab : RibbonComponent
    {
        public IList<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
    }

    public class RibbonGroup : RibbonComponent
    {
        public IList<RibbonControl> Items { get; } = new List<RibbonControl>();
    }

    public class RibbonButton : RibbonControl
    {
        public Core.RibbonControlSize ControlSize { get; set; }
        public Image Image { get; set; }
        public event RibbonControlEventHandler Click;
        public void PerformClick() => Click?.Invoke(this, new RibbonControlEventArgs());
    }

    public class RibbonCheckBox : RibbonControl
    {
        private bool isChecked;
        public event RibbonControlEventHandler Click;
        public bool Checked
        {
            get => isChecked;
            set { if (isChecked == value) return; isChecked = value; Click?.Invoke(this, new RibbonControlEventArgs()); }
        }
    }

    public class RibbonComboBox : RibbonControl
    {
        private string text;
        public IList<RibbonDropDownItem> Items { get; } = new List<RibbonDropDownItem>();
        public string SizeString { get; set; }
        public event RibbonControlEventHandler TextChanged;
        public string Text
        {
            get => text;
            set { if (text == value) return; text = value; TextChanged?.Invoke(this, new RibbonControlEventArgs()); }
        }
    }

    public class RibbonBase : RibbonComponent
    {
        public RibbonBase(RibbonFactory factory) { Factory = factory; }
        public RibbonFactory Factory { get; }
        public string RibbonType { get; set; }
        public IList<RibbonTab> Tabs { get; } = new List<RibbonTab>();
        public event RibbonUIEventHandler Load;
        /// <summary>Called by the host once the ribbon is shown, as Office calls the ribbon's load.</summary>
        public void RaiseLoad() => Load?.Invoke(this, new RibbonUIEventArgs());
    }

    public class RibbonCollectionBase
    {
        private readonly Dictionary<Type, RibbonBase> ribbons = new Dictionary<Type, RibbonBase>();
        protected RibbonCollectionBase(RibbonFactory factory) { }

        /// <summary>The add-in's one instance of that ribbon, made on first use.</summary>
        protected T GetRibbon<T>() where T : RibbonBase, new()
        {
            if (!ribbons.TryGetValue(typeof(T), out RibbonBase ribbon)) ribbons[typeof(T)] = ribbon = new T();
            return (T)ribbon;
        }
    }
}
