namespace EXCEL_SQL
{
    partial class SQLMenu : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public SQLMenu()
            : base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl1 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl2 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl3 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl4 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl5 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl6 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl7 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl8 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl9 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl10 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl11 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl12 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl13 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl14 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl15 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl16 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl17 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl18 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl19 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl20 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl21 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl22 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl23 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl24 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl25 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl26 = this.Factory.CreateRibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl27 = this.Factory.CreateRibbonDropDownItem();
            this.sqlTab = this.Factory.CreateRibbonTab();
            this.Editor = this.Factory.CreateRibbonGroup();
            this.openSqlEditor = this.Factory.CreateRibbonButton();
            this.generalGroup = this.Factory.CreateRibbonGroup();
            this.generalAllignmentBox = this.Factory.CreateRibbonComboBox();
            this.generalRowHeightBox = this.Factory.CreateRibbonComboBox();
            this.label1 = this.Factory.CreateRibbonLabel();
            this.generalFontBox = this.Factory.CreateRibbonComboBox();
            this.generalFontSizeBox = this.Factory.CreateRibbonComboBox();
            this.textGroup = this.Factory.CreateRibbonGroup();
            this.textHorizontalAllignmentBox = this.Factory.CreateRibbonComboBox();
            this.textIndentBox = this.Factory.CreateRibbonComboBox();
            this.numberGroup = this.Factory.CreateRibbonGroup();
            this.numberHorizontalAllignmentBox = this.Factory.CreateRibbonComboBox();
            this.numberIndentBox = this.Factory.CreateRibbonComboBox();
            this.thousandSeperatorCheckBox = this.Factory.CreateRibbonCheckBox();
            this.dateGroup = this.Factory.CreateRibbonGroup();
            this.dateHorizontalAllignmentBox = this.Factory.CreateRibbonComboBox();
            this.dateIndentBox = this.Factory.CreateRibbonComboBox();
            this.dateFormatBox = this.Factory.CreateRibbonComboBox();
            this.about = this.Factory.CreateRibbonGroup();
            this.ButtonLogo = this.Factory.CreateRibbonButton();
            this.ButtonGarrazo = this.Factory.CreateRibbonButton();
            this.sqlTab.SuspendLayout();
            this.Editor.SuspendLayout();
            this.generalGroup.SuspendLayout();
            this.textGroup.SuspendLayout();
            this.numberGroup.SuspendLayout();
            this.dateGroup.SuspendLayout();
            this.about.SuspendLayout();
            this.SuspendLayout();
            // 
            // sqlTab
            // 
            this.sqlTab.Groups.Add(this.Editor);
            this.sqlTab.Groups.Add(this.generalGroup);
            this.sqlTab.Groups.Add(this.textGroup);
            this.sqlTab.Groups.Add(this.numberGroup);
            this.sqlTab.Groups.Add(this.dateGroup);
            this.sqlTab.Groups.Add(this.about);
            this.sqlTab.Label = "SQL+";
            this.sqlTab.Name = "sqlTab";
            // 
            // Editor
            // 
            this.Editor.Items.Add(this.openSqlEditor);
            this.Editor.Label = "SQL Editor";
            this.Editor.Name = "Editor";
            // 
            // openSqlEditor
            // 
            this.openSqlEditor.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.openSqlEditor.Image = global::EXCEL_SQL.Properties.Resources.sql_code_icon1;
            this.openSqlEditor.Label = "Editor";
            this.openSqlEditor.Name = "openSqlEditor";
            this.openSqlEditor.ShowImage = true;
            this.openSqlEditor.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.openSqlEditor_Click);
            // 
            // generalGroup
            // 
            this.generalGroup.Items.Add(this.generalAllignmentBox);
            this.generalGroup.Items.Add(this.generalRowHeightBox);
            this.generalGroup.Items.Add(this.label1);
            this.generalGroup.Items.Add(this.generalFontBox);
            this.generalGroup.Items.Add(this.generalFontSizeBox);
            this.generalGroup.Label = "General Format";
            this.generalGroup.Name = "generalGroup";
            // 
            // generalAllignmentBox
            // 
            ribbonDropDownItemImpl1.Label = "Top";
            ribbonDropDownItemImpl2.Label = "Bottom";
            ribbonDropDownItemImpl3.Label = "Center";
            this.generalAllignmentBox.Items.Add(ribbonDropDownItemImpl1);
            this.generalAllignmentBox.Items.Add(ribbonDropDownItemImpl2);
            this.generalAllignmentBox.Items.Add(ribbonDropDownItemImpl3);
            this.generalAllignmentBox.Label = "VAlign";
            this.generalAllignmentBox.Name = "generalAllignmentBox";
            this.generalAllignmentBox.SizeString = "XXXXXX";
            this.generalAllignmentBox.Text = "Bottom";
            this.generalAllignmentBox.TextChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.generalAllignmentBox_TextChanged);
            // 
            // generalRowHeightBox
            // 
            this.generalRowHeightBox.Label = "RowHeight";
            this.generalRowHeightBox.Name = "generalRowHeightBox";
            this.generalRowHeightBox.SizeString = "XXXXXX";
            this.generalRowHeightBox.Text = "15";
            this.generalRowHeightBox.TextChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.generalRowHeightBox_TextChanged);
            // 
            // label1
            // 
            this.label1.Label = " ";
            this.label1.Name = "label1";
            // 
            // generalFontBox
            // 
            this.generalFontBox.Label = "Font";
            this.generalFontBox.Name = "generalFontBox";
            this.generalFontBox.ShowImage = true;
            this.generalFontBox.Text = "Calibri";
            this.generalFontBox.TextChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.generalFontBox_TextChanged);
            // 
            // generalFontSizeBox
            // 
            this.generalFontSizeBox.Label = "Size";
            this.generalFontSizeBox.Name = "generalFontSizeBox";
            this.generalFontSizeBox.ShowImage = true;
            this.generalFontSizeBox.Text = "11";
            this.generalFontSizeBox.TextChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.generalFontSizeBox_TextChanged);
            // 
            // textGroup
            // 
            this.textGroup.Items.Add(this.textHorizontalAllignmentBox);
            this.textGroup.Items.Add(this.textIndentBox);
            this.textGroup.Label = "Text Format";
            this.textGroup.Name = "textGroup";
            // 
            // textHorizontalAllignmentBox
            // 
            ribbonDropDownItemImpl4.Label = "Left";
            ribbonDropDownItemImpl5.Label = "Right";
            ribbonDropDownItemImpl6.Label = "Center";
            this.textHorizontalAllignmentBox.Items.Add(ribbonDropDownItemImpl4);
            this.textHorizontalAllignmentBox.Items.Add(ribbonDropDownItemImpl5);
            this.textHorizontalAllignmentBox.Items.Add(ribbonDropDownItemImpl6);
            this.textHorizontalAllignmentBox.Label = "HAlign";
            this.textHorizontalAllignmentBox.Name = "textHorizontalAllignmentBox";
            this.textHorizontalAllignmentBox.SizeString = "XXXXXX";
            this.textHorizontalAllignmentBox.Text = "Left";
            this.textHorizontalAllignmentBox.TextChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.textHorizontalAllignmentBox_TextChanged);
            // 
            // textIndentBox
            // 
            ribbonDropDownItemImpl7.Label = "0";
            ribbonDropDownItemImpl8.Label = "1";
            ribbonDropDownItemImpl9.Label = "2";
            this.textIndentBox.Items.Add(ribbonDropDownItemImpl7);
            this.textIndentBox.Items.Add(ribbonDropDownItemImpl8);
            this.textIndentBox.Items.Add(ribbonDropDownItemImpl9);
            this.textIndentBox.Label = "Indent";
            this.textIndentBox.Name = "textIndentBox";
            this.textIndentBox.SizeString = "XXXXXX";
            this.textIndentBox.Text = "0";
            this.textIndentBox.TextChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.textIndentBox_TextChanged);
            // 
            // numberGroup
            // 
            this.numberGroup.Items.Add(this.numberHorizontalAllignmentBox);
            this.numberGroup.Items.Add(this.numberIndentBox);
            this.numberGroup.Items.Add(this.thousandSeperatorCheckBox);
            this.numberGroup.Label = "Number Format";
            this.numberGroup.Name = "numberGroup";
            // 
            // numberHorizontalAllignmentBox
            // 
            ribbonDropDownItemImpl10.Label = "Left";
            ribbonDropDownItemImpl11.Label = "Right";
            ribbonDropDownItemImpl12.Label = "Center";
            this.numberHorizontalAllignmentBox.Items.Add(ribbonDropDownItemImpl10);
            this.numberHorizontalAllignmentBox.Items.Add(ribbonDropDownItemImpl11);
            this.numberHorizontalAllignmentBox.Items.Add(ribbonDropDownItemImpl12);
            this.numberHorizontalAllignmentBox.Label = "HAlign";
            this.numberHorizontalAllignmentBox.Name = "numberHorizontalAllignmentBox";
            this.numberHorizontalAllignmentBox.SizeString = "XXXXXX";
            this.numberHorizontalAllignmentBox.Text = "Right";
            this.numberHorizontalAllignmentBox.TextChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.numberHorizontalAllignmentBox_TextChanged);
            // 
            // numberIndentBox
            // 
            ribbonDropDownItemImpl13.Label = "0";
            ribbonDropDownItemImpl14.Label = "1";
            ribbonDropDownItemImpl15.Label = "2";
            this.numberIndentBox.Items.Add(ribbonDropDownItemImpl13);
            this.numberIndentBox.Items.Add(ribbonDropDownItemImpl14);
            this.numberIndentBox.Items.Add(ribbonDropDownItemImpl15);
            this.numberIndentBox.Label = "Indent";
            this.numberIndentBox.Name = "numberIndentBox";
            this.numberIndentBox.SizeString = "XXXXXX";
            this.numberIndentBox.Text = "0";
            this.numberIndentBox.TextChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.numberIndentBox_TextChanged);
            // 
            // thousandSeperatorCheckBox
            // 
            this.thousandSeperatorCheckBox.Label = "1000-Separator";
            this.thousandSeperatorCheckBox.Name = "thousandSeperatorCheckBox";
            this.thousandSeperatorCheckBox.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.thousandSeperatorCheckBox_Click);
            // 
            // dateGroup
            // 
            this.dateGroup.Items.Add(this.dateHorizontalAllignmentBox);
            this.dateGroup.Items.Add(this.dateIndentBox);
            this.dateGroup.Items.Add(this.dateFormatBox);
            this.dateGroup.Label = "Date Format";
            this.dateGroup.Name = "dateGroup";
            // 
            // dateHorizontalAllignmentBox
            // 
            ribbonDropDownItemImpl16.Label = "Left";
            ribbonDropDownItemImpl17.Label = "Right";
            ribbonDropDownItemImpl18.Label = "Center";
            this.dateHorizontalAllignmentBox.Items.Add(ribbonDropDownItemImpl16);
            this.dateHorizontalAllignmentBox.Items.Add(ribbonDropDownItemImpl17);
            this.dateHorizontalAllignmentBox.Items.Add(ribbonDropDownItemImpl18);
            this.dateHorizontalAllignmentBox.Label = "HAlign";
            this.dateHorizontalAllignmentBox.Name = "dateHorizontalAllignmentBox";
            this.dateHorizontalAllignmentBox.Text = "Left";
            this.dateHorizontalAllignmentBox.TextChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.dateHorizontalAllignmentBox_TextChanged);
            // 
            // dateIndentBox
            // 
            ribbonDropDownItemImpl19.Label = "0";
            ribbonDropDownItemImpl20.Label = "1";
            ribbonDropDownItemImpl21.Label = "2";
            this.dateIndentBox.Items.Add(ribbonDropDownItemImpl19);
            this.dateIndentBox.Items.Add(ribbonDropDownItemImpl20);
            this.dateIndentBox.Items.Add(ribbonDropDownItemImpl21);
            this.dateIndentBox.Label = "Indent";
            this.dateIndentBox.Name = "dateIndentBox";
            this.dateIndentBox.Text = "0";
            this.dateIndentBox.TextChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.dateIndentBox_TextChanged);
            // 
            // dateFormatBox
            // 
            ribbonDropDownItemImpl22.Label = "DD.MM.YYYY";
            ribbonDropDownItemImpl23.Label = "MM.DD.YYYY";
            ribbonDropDownItemImpl24.Label = "YYYY.MM.DD";
            ribbonDropDownItemImpl25.Label = "DD-MM-YYYY";
            ribbonDropDownItemImpl26.Label = "MM-DD-YYYY";
            ribbonDropDownItemImpl27.Label = "YYYY-MM-DD";
            this.dateFormatBox.Items.Add(ribbonDropDownItemImpl22);
            this.dateFormatBox.Items.Add(ribbonDropDownItemImpl23);
            this.dateFormatBox.Items.Add(ribbonDropDownItemImpl24);
            this.dateFormatBox.Items.Add(ribbonDropDownItemImpl25);
            this.dateFormatBox.Items.Add(ribbonDropDownItemImpl26);
            this.dateFormatBox.Items.Add(ribbonDropDownItemImpl27);
            this.dateFormatBox.Label = "Date Format";
            this.dateFormatBox.Name = "dateFormatBox";
            this.dateFormatBox.Text = "DD.MM.YYYY";
            this.dateFormatBox.TextChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.dateFormatBox_TextChanged);
            // 
            // about
            // 
            this.about.Items.Add(this.ButtonLogo);
            this.about.Items.Add(this.ButtonGarrazo);
            this.about.Label = "About";
            this.about.Name = "about";
            // 
            // ButtonLogo
            // 
            this.ButtonLogo.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ButtonLogo.Image = global::EXCEL_SQL.Properties.Resources.LogoSchriftSquare1;
            this.ButtonLogo.Label = " ";
            this.ButtonLogo.Name = "ButtonLogo";
            this.ButtonLogo.ShowImage = true;
            this.ButtonLogo.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ButtonLogo_Click);
            // 
            // ButtonGarrazo
            // 
            this.ButtonGarrazo.Label = "© Vendor AG 2024";
            this.ButtonGarrazo.Name = "ButtonGarrazo";
            this.ButtonGarrazo.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ButtonGarrazo_Click);
            // 
            // SQLMenu
            // 
            this.Name = "SQLMenu";
            this.RibbonType = "Microsoft.Excel.Workbook";
            this.Tabs.Add(this.sqlTab);
            this.Load += new Microsoft.Office.Tools.Ribbon.RibbonUIEventHandler(this.SQLMenu_Load);
            this.sqlTab.ResumeLayout(false);
            this.sqlTab.PerformLayout();
            this.Editor.ResumeLayout(false);
            this.Editor.PerformLayout();
            this.generalGroup.ResumeLayout(false);
            this.generalGroup.PerformLayout();
            this.textGroup.ResumeLayout(false);
            this.textGroup.PerformLayout();
            this.numberGroup.ResumeLayout(false);
            this.numberGroup.PerformLayout();
            this.dateGroup.ResumeLayout(false);
            this.dateGroup.PerformLayout();
            this.about.ResumeLayout(false);
            this.about.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal Microsoft.Office.Tools.Ribbon.RibbonTab sqlTab;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup Editor;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup about;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup generalGroup;
        internal Microsoft.Office.Tools.Ribbon.RibbonComboBox generalAllignmentBox;
        internal Microsoft.Office.Tools.Ribbon.RibbonComboBox generalRowHeightBox;
        internal Microsoft.Office.Tools.Ribbon.RibbonComboBox generalFontBox;
        internal Microsoft.Office.Tools.Ribbon.RibbonComboBox generalFontSizeBox;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup textGroup;
        internal Microsoft.Office.Tools.Ribbon.RibbonComboBox textHorizontalAllignmentBox;
        internal Microsoft.Office.Tools.Ribbon.RibbonComboBox textIndentBox;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup numberGroup;
        internal Microsoft.Office.Tools.Ribbon.RibbonComboBox numberHorizontalAllignmentBox;
        internal Microsoft.Office.Tools.Ribbon.RibbonComboBox numberIndentBox;
        internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox thousandSeperatorCheckBox;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup dateGroup;
        internal Microsoft.Office.Tools.Ribbon.RibbonComboBox dateHorizontalAllignmentBox;
        internal Microsoft.Office.Tools.Ribbon.RibbonComboBox dateIndentBox;
        internal Microsoft.Office.Tools.Ribbon.RibbonComboBox dateFormatBox;
        internal Microsoft.Office.Tools.Ribbon.RibbonLabel label1;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton openSqlEditor;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ButtonLogo;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ButtonGarrazo;
    }
}
