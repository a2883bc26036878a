// Stand-in for the maker's framework library control DTGHeaderBar (not to be had): the head of a
// DTM screen with a menu bar, a tool bar and an identification area. The tool bar's buttons raise
// the control's events; the Enable*, Visible* and Check* properties set its buttons' Enabled,
// Visible and Checked. Tool tips are resource ids and are shown as given.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    public class DTGHeaderBar : UserControl
    {
        private readonly MenuStrip menuStrip;
        private readonly ToolStrip toolStrip;
        private readonly Label identification;
        private readonly Dictionary<string, string> toolTips = new Dictionary<string, string>();
        private readonly ToolStripButton newButton, loadFromDatabaseButton, saveToDatabaseButton;
        private readonly ToolStripButton deviceButton, dataBaseButton, fromDeviceButton, toDeviceButton;
        private readonly ToolStripButton observeButton, trendButton, diagnosisButton, simulationButton;
        private readonly ToolStripButton calibrationButton, adjustSetValueButton, devResetButton, optionsButton;
        private readonly ToolStripButton hideNavigationButton, hideIdentificationButton, printButton, helpButton;
        private readonly ToolStripSeparator separatorFirst, separatorSecond, separator4;
        private bool showMenuAndIdent, showMenuAndTool, showOnlyMenuBar, showOnlyToolBar;
        private bool enableEditMenus = true;

        public DTGHeaderBar()
        {
            menuStrip = new MenuStrip { Name = "HeaderBarMenuStrip", Dock = DockStyle.Top };
            toolStrip = new ToolStrip { Name = "HeaderBarToolStrip", Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
            identification = new Label { Name = "HeaderBarIdentification", Dock = DockStyle.Fill, BorderStyle = BorderStyle.FixedSingle };

            NewToolStripMenuItem = MenuItem("NewToolStripMenuItem", "New");
            ImpFileToolStripMenuItem = MenuItem("ImpFileToolStripMenuItem", "Import from file...");
            ExpFileToolStripMenuItem = MenuItem("ExpFileToolStripMenuItem", "Export to file...");
            LoadFromDatabaseToolStripMenuItem = MenuItem("LoadFromDatabaseToolStripMenuItem", "Load from database");
            SaveToDatabaseToolStripMenuItem = MenuItem("SaveToDatabaseToolStripMenuItem", "Save to database");
            PrintToolStripMenuItem = MenuItem("PrintToolStripMenuItem", "Print");
            CloseToolStripMenuItem = MenuItem("CloseToolStripMenuItem", "Close");
            IdentficationToolStripMenuItem = CheckMenuItem("IdentficationToolStripMenuItem", "Identification");
            NavigationToolStripMenuItem = CheckMenuItem("NavigationToolStripMenuItem", "Navigation");
            ToolBarToolStripMenuItem = CheckMenuItem("ToolBarToolStripMenuItem", "Tool bar");
            ViewSettingToolStripMenuItem = MenuItem("ViewSettingToolStripMenuItem", "View settings");
            UsCrtnStngAllToolStripMenuItem = MenuItem("UsCrtnStngAllToolStripMenuItem", "Use current settings for all");
            UsDftStngToolStripMenuItem = MenuItem("UsDftStngToolStripMenuItem", "Use default settings");
            UsToolStripMenuItem = MenuItem("UsToolStripMenuItem", "User settings");
            UsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { UsCrtnStngAllToolStripMenuItem, UsDftStngToolStripMenuItem });
            HelpDTMToolStripMenuItem = MenuItem("HelpDTMToolStripMenuItem", "Help DTM");
            AboutToolStripMenuItem = MenuItem("AboutToolStripMenuItem", "About");

            var file = MenuItem("FileToolStripMenuItem", "File");
            file.DropDownItems.AddRange(new ToolStripItem[]
            {
                NewToolStripMenuItem, ImpFileToolStripMenuItem, ExpFileToolStripMenuItem, LoadFromDatabaseToolStripMenuItem,
                SaveToDatabaseToolStripMenuItem, new ToolStripSeparator(), PrintToolStripMenuItem, new ToolStripSeparator(), CloseToolStripMenuItem
            });
            var view = MenuItem("ViewToolStripMenuItem", "View");
            view.DropDownItems.AddRange(new ToolStripItem[]
            {
                IdentficationToolStripMenuItem, NavigationToolStripMenuItem, ToolBarToolStripMenuItem, new ToolStripSeparator(),
                ViewSettingToolStripMenuItem, UsToolStripMenuItem
            });
            var help = MenuItem("HelpToolStripMenuItem", "Help");
            help.DropDownItems.AddRange(new ToolStripItem[] { HelpDTMToolStripMenuItem, AboutToolStripMenuItem });
            menuStrip.Items.AddRange(new ToolStripItem[] { file, view, help });

            newButton = Button("New", "New", null);
            loadFromDatabaseButton = Button("LoadFromDatabase", "Load", null);
            saveToDatabaseButton = Button("SaveToDatabase", "Save", null);
            separatorFirst = new ToolStripSeparator { Name = "HeaderBarToolStripSeparatorFirst" };
            deviceButton = Button("Device", "Device", () => DeviceButtonClick);
            dataBaseButton = Button("DataBase", "Database", () => DataBaseButtonClick);
            fromDeviceButton = Button("FromDevice", "From device", () => FromDeviceClick);
            toDeviceButton = Button("ToDevice", "To device", () => ToDeviceButtonClick);
            separatorSecond = new ToolStripSeparator { Name = "HeaderBarToolStripSeparatorSecond" };
            observeButton = Button("Observe", "Observe", null);
            trendButton = Button("Trend", "Trend", null);
            diagnosisButton = Button("Diagnosis", "Diagnosis", null);
            simulationButton = Button("Simulation", "Simulation", null);
            calibrationButton = Button("Calibration", "Calibration", null);
            adjustSetValueButton = Button("AdjustSetValue", "Adjust", null);
            devResetButton = Button("DevReset", "Reset", null);
            optionsButton = Button("Options", "Options", null);
            separator4 = new ToolStripSeparator { Name = "HeaderBarToolStripSeparator4" };
            hideNavigationButton = Button("HideNavigation", "Navigation", () => HideNavClick);
            hideIdentificationButton = Button("HideIdentification", "Identification", () => HideIdentificationClick);
            hideNavigationButton.CheckOnClick = true;
            hideNavigationButton.Checked = true;
            hideIdentificationButton.CheckOnClick = true;
            hideIdentificationButton.Checked = true;
            printButton = Button("Print", "Print", () => PrintButtonClick);
            helpButton = Button("Help", "Help", () => HelpButtonClick);
            toolStrip.Items.AddRange(new ToolStripItem[]
            {
                newButton, loadFromDatabaseButton, saveToDatabaseButton, separatorFirst, deviceButton, dataBaseButton,
                fromDeviceButton, toDeviceButton, separatorSecond, observeButton, trendButton, diagnosisButton,
                simulationButton, calibrationButton, adjustSetValueButton, devResetButton, optionsButton, separator4,
                hideNavigationButton, hideIdentificationButton, printButton, helpButton
            });

            // Docked in reverse order of adding: the menu bar on top, the tool bar below it.
            Controls.Add(identification);
            Controls.Add(toolStrip);
            Controls.Add(menuStrip);
            Size = new Size(758, 117);
        }

        private static ToolStripMenuItem MenuItem(string name, string text)
        {
            return new ToolStripMenuItem(text) { Name = name };
        }

        private static ToolStripMenuItem CheckMenuItem(string name, string text)
        {
            return new ToolStripMenuItem(text) { Name = name, CheckOnClick = true, Checked = true };
        }

        /// <summary>A tool bar button named HeaderBarToolStrip{name}Button that raises the event the function gives.</summary>
        private ToolStripButton Button(string name, string text, Func<EventHandler> handler)
        {
            var button = new ToolStripButton(text) { Name = "HeaderBarToolStrip" + name + "Button", DisplayStyle = ToolStripItemDisplayStyle.Text };
            if (handler != null)
            {
                button.Click += (sender, e) =>
                {
                    EventHandler raise = handler();
                    if (raise != null)
                        raise(this, EventArgs.Empty);
                };
            }
            return button;
        }

        #region Events
        public event EventHandler DeviceButtonClick;
        public event EventHandler DataBaseButtonClick;
        public event EventHandler FromDeviceClick;
        public event EventHandler ToDeviceButtonClick;
        public event EventHandler HideNavClick;
        public event EventHandler HideIdentificationClick;
        public event EventHandler HelpButtonClick;
        public event EventHandler PrintButtonClick;
        #endregion

        #region Menu items and strips
        public MenuStrip HeaderBarMenuStrip
        {
            get { return menuStrip; }
        }

        public ToolStripButton HeaderBarToolStripHelpButton
        {
            get { return helpButton; }
        }

        public ToolStripButton HeaderBarToolStripPrintButton
        {
            get { return printButton; }
        }

        public ToolStripSeparator HeaderBarToolStripSeparator4
        {
            get { return separator4; }
        }

        public ToolStripMenuItem AboutToolStripMenuItem { get; private set; }
        public ToolStripMenuItem CloseToolStripMenuItem { get; private set; }
        public ToolStripMenuItem ExpFileToolStripMenuItem { get; private set; }
        public ToolStripMenuItem HelpDTMToolStripMenuItem { get; private set; }
        public ToolStripMenuItem IdentficationToolStripMenuItem { get; private set; }
        public ToolStripMenuItem ImpFileToolStripMenuItem { get; private set; }
        public ToolStripMenuItem LoadFromDatabaseToolStripMenuItem { get; private set; }
        public ToolStripMenuItem NavigationToolStripMenuItem { get; private set; }
        public ToolStripMenuItem NewToolStripMenuItem { get; private set; }
        public ToolStripMenuItem PrintToolStripMenuItem { get; private set; }
        public ToolStripMenuItem SaveToDatabaseToolStripMenuItem { get; private set; }
        public ToolStripMenuItem ToolBarToolStripMenuItem { get; private set; }
        public ToolStripMenuItem UsCrtnStngAllToolStripMenuItem { get; private set; }
        public ToolStripMenuItem UsDftStngToolStripMenuItem { get; private set; }
        public ToolStripMenuItem UsToolStripMenuItem { get; private set; }
        public ToolStripMenuItem ViewSettingToolStripMenuItem { get; private set; }
        #endregion

        #region What is shown
        /// <summary>Shows the strips and the identification area; all show when every mode is off.</summary>
        private void ShowParts(bool menu, bool tool, bool ident)
        {
            menuStrip.Visible = menu;
            toolStrip.Visible = tool;
            identification.Visible = ident;
        }

        /// <summary>True: menu bar and identification only. False: everything.</summary>
        public bool ShowMenuAndIdent
        {
            get { return showMenuAndIdent; }
            set
            {
                showMenuAndIdent = value;
                ShowParts(true, !value, true);
            }
        }

        /// <summary>True: menu bar and tool bar only. False: everything.</summary>
        public bool ShowMenuAndTool
        {
            get { return showMenuAndTool; }
            set
            {
                showMenuAndTool = value;
                ShowParts(true, true, !value);
            }
        }

        /// <summary>True: the menu bar only. False: everything.</summary>
        public bool ShowOnlyMenuBar
        {
            get { return showOnlyMenuBar; }
            set
            {
                showOnlyMenuBar = value;
                ShowParts(true, !value, !value);
            }
        }

        /// <summary>True: the tool bar only. False: everything.</summary>
        public bool ShowOnlyToolBar
        {
            get { return showOnlyToolBar; }
            set
            {
                showOnlyToolBar = value;
                ShowParts(!value, true, !value);
            }
        }
        #endregion

        #region Check
        public bool CheckDevice
        {
            get { return deviceButton.Checked; }
            set { deviceButton.Checked = value; }
        }

        public bool CheckDataBase
        {
            get { return dataBaseButton.Checked; }
            set { dataBaseButton.Checked = value; }
        }

        public bool CheckFromDevice
        {
            get { return fromDeviceButton.Checked; }
            set { fromDeviceButton.Checked = value; }
        }

        public bool CheckToDevice
        {
            get { return toDeviceButton.Checked; }
            set { toDeviceButton.Checked = value; }
        }

        /// <summary>The hide-identification button: checked while the identification shows.</summary>
        public bool CheckIdentificationButton
        {
            get { return hideIdentificationButton.Checked; }
            set { hideIdentificationButton.Checked = value; }
        }

        /// <summary>The hide-navigation button: checked while the navigation shows.</summary>
        public bool CheckNavigationButton
        {
            get { return hideNavigationButton.Checked; }
            set { hideNavigationButton.Checked = value; }
        }
        #endregion

        #region Enable
        public bool EnableButtonAdjustSetValue
        {
            get { return adjustSetValueButton.Enabled; }
            set { adjustSetValueButton.Enabled = value; }
        }

        public bool EnableButtonCalibration
        {
            get { return calibrationButton.Enabled; }
            set { calibrationButton.Enabled = value; }
        }

        public bool EnableButtonDataBase
        {
            get { return dataBaseButton.Enabled; }
            set { dataBaseButton.Enabled = value; }
        }

        public bool EnableButtonDevice
        {
            get { return deviceButton.Enabled; }
            set { deviceButton.Enabled = value; }
        }

        public bool EnableButtonDevReset
        {
            get { return devResetButton.Enabled; }
            set { devResetButton.Enabled = value; }
        }

        public bool EnableButtonDiagnosis
        {
            get { return diagnosisButton.Enabled; }
            set { diagnosisButton.Enabled = value; }
        }

        public bool EnableButtonLoadFromDatabase
        {
            get { return loadFromDatabaseButton.Enabled; }
            set { loadFromDatabaseButton.Enabled = value; }
        }

        public bool EnableButtonNew
        {
            get { return newButton.Enabled; }
            set { newButton.Enabled = value; }
        }

        public bool EnableButtonObserve
        {
            get { return observeButton.Enabled; }
            set { observeButton.Enabled = value; }
        }

        public bool EnableButtonOptions
        {
            get { return optionsButton.Enabled; }
            set { optionsButton.Enabled = value; }
        }

        public bool EnableButtonSaveToDatabase
        {
            get { return saveToDatabaseButton.Enabled; }
            set { saveToDatabaseButton.Enabled = value; }
        }

        public bool EnableButtonSimulation
        {
            get { return simulationButton.Enabled; }
            set { simulationButton.Enabled = value; }
        }

        public bool EnableButtonTrend
        {
            get { return trendButton.Enabled; }
            set { trendButton.Enabled = value; }
        }

        public bool EnableFromDeviceButton
        {
            get { return fromDeviceButton.Enabled; }
            set { fromDeviceButton.Enabled = value; }
        }

        public bool EnableToDeviceButton
        {
            get { return toDeviceButton.Enabled; }
            set { toDeviceButton.Enabled = value; }
        }

        public bool EnableIdentificationButton
        {
            get { return hideIdentificationButton.Enabled; }
            set { hideIdentificationButton.Enabled = value; }
        }

        public bool EnableNavigationButton
        {
            get { return hideNavigationButton.Enabled; }
            set { hideNavigationButton.Enabled = value; }
        }

        public bool EnableSepratorFirst
        {
            get { return separatorFirst.Enabled; }
            set { separatorFirst.Enabled = value; }
        }

        public bool EnableSepratorSecond
        {
            get { return separatorSecond.Enabled; }
            set { separatorSecond.Enabled = value; }
        }

        /// <summary>Enables the file menu's items that change the dataset (new, import, load).</summary>
        public bool EnableEditMenus
        {
            get { return enableEditMenus; }
            set
            {
                enableEditMenus = value;
                NewToolStripMenuItem.Enabled = value;
                ImpFileToolStripMenuItem.Enabled = value;
                LoadFromDatabaseToolStripMenuItem.Enabled = value;
            }
        }
        #endregion

        #region Visible
        public bool VisibleButtonAdjustSetValue
        {
            get { return adjustSetValueButton.Available; }
            set { adjustSetValueButton.Available = value; }
        }

        public bool VisibleButtonCalibration
        {
            get { return calibrationButton.Available; }
            set { calibrationButton.Available = value; }
        }

        public bool VisibleButtonDataBase
        {
            get { return dataBaseButton.Available; }
            set { dataBaseButton.Available = value; }
        }

        public bool VisibleButtonDevice
        {
            get { return deviceButton.Available; }
            set { deviceButton.Available = value; }
        }

        public bool VisibleButtonDevReset
        {
            get { return devResetButton.Available; }
            set { devResetButton.Available = value; }
        }

        public bool VisibleButtonDiagnosis
        {
            get { return diagnosisButton.Available; }
            set { diagnosisButton.Available = value; }
        }

        public bool VisibleButtonFromDevice
        {
            get { return fromDeviceButton.Available; }
            set { fromDeviceButton.Available = value; }
        }

        public bool VisibleButtonLoadFromDatabase
        {
            get { return loadFromDatabaseButton.Available; }
            set { loadFromDatabaseButton.Available = value; }
        }

        public bool VisibleButtonNew
        {
            get { return newButton.Available; }
            set { newButton.Available = value; }
        }

        public bool VisibleButtonObserve
        {
            get { return observeButton.Available; }
            set { observeButton.Available = value; }
        }

        public bool VisibleButtonOptions
        {
            get { return optionsButton.Available; }
            set { optionsButton.Available = value; }
        }

        public bool VisibleButtonSaveToDatabase
        {
            get { return saveToDatabaseButton.Available; }
            set { saveToDatabaseButton.Available = value; }
        }

        public bool VisibleButtonSimulation
        {
            get { return simulationButton.Available; }
            set { simulationButton.Available = value; }
        }

        public bool VisibleButtonToDevice
        {
            get { return toDeviceButton.Available; }
            set { toDeviceButton.Available = value; }
        }

        public bool VisibleButtonTrend
        {
            get { return trendButton.Available; }
            set { trendButton.Available = value; }
        }

        public bool VisibleSepratorFirst
        {
            get { return separatorFirst.Available; }
            set { separatorFirst.Available = value; }
        }

        public bool VisibleSepratorSecond
        {
            get { return separatorSecond.Available; }
            set { separatorSecond.Available = value; }
        }
        #endregion

        #region Tool tips
        private string GetTip(string key)
        {
            string tip;
            return toolTips.TryGetValue(key, out tip) ? tip : null;
        }

        /// <summary>Keeps the tool tip and shows it on the button it belongs to, if any.</summary>
        private void SetTip(string key, string value, ToolStripItem item)
        {
            toolTips[key] = value;
            if (item != null)
                item.ToolTipText = value;
        }

        public string ToolTipFromDevice
        {
            get { return GetTip("FromDevice"); }
            set { SetTip("FromDevice", value, fromDeviceButton); }
        }

        public string ToolTipHelpButton
        {
            get { return GetTip("HelpButton"); }
            set { SetTip("HelpButton", value, helpButton); }
        }

        public string ToolTipHideIdentification
        {
            get { return GetTip("HideIdentification"); }
            set { SetTip("HideIdentification", value, hideIdentificationButton); }
        }

        public string ToolTipHideNavigation
        {
            get { return GetTip("HideNavigation"); }
            set { SetTip("HideNavigation", value, hideNavigationButton); }
        }

        public string ToolTipLoadFromDatabase
        {
            get { return GetTip("LoadFromDatabase"); }
            set { SetTip("LoadFromDatabase", value, loadFromDatabaseButton); }
        }

        public string ToolTipNew
        {
            get { return GetTip("New"); }
            set { SetTip("New", value, newButton); }
        }

        public string ToolTipPrintButton
        {
            get { return GetTip("PrintButton"); }
            set { SetTip("PrintButton", value, printButton); }
        }

        public string ToolTipSaveToDatabase
        {
            get { return GetTip("SaveToDatabase"); }
            set { SetTip("SaveToDatabase", value, saveToDatabaseButton); }
        }

        public string ToolTipTextAdjustSetVal
        {
            get { return GetTip("AdjustSetVal"); }
            set { SetTip("AdjustSetVal", value, adjustSetValueButton); }
        }

        public string ToolTipTextCalibration
        {
            get { return GetTip("Calibration"); }
            set { SetTip("Calibration", value, calibrationButton); }
        }

        public string ToolTipTextDataBase
        {
            get { return GetTip("DataBase"); }
            set { SetTip("DataBase", value, dataBaseButton); }
        }

        public string ToolTipTextDesc
        {
            get { return GetTip("Desc"); }
            set { SetTip("Desc", value, null); }
        }

        public string ToolTipTextDescValue
        {
            get { return GetTip("DescValue"); }
            set { SetTip("DescValue", value, null); }
        }

        public string ToolTipTextDevice
        {
            get { return GetTip("Device"); }
            set { SetTip("Device", value, deviceButton); }
        }

        public string ToolTipTextDeviceDataSet
        {
            get { return GetTip("DeviceDataSet"); }
            set { SetTip("DeviceDataSet", value, null); }
        }

        public string ToolTipTextDeviceReset
        {
            get { return GetTip("DeviceReset"); }
            set { SetTip("DeviceReset", value, devResetButton); }
        }

        public string ToolTipTextDeviceValue
        {
            get { return GetTip("DeviceValue"); }
            set { SetTip("DeviceValue", value, null); }
        }

        public string ToolTipTextDiagnosis
        {
            get { return GetTip("Diagnosis"); }
            set { SetTip("Diagnosis", value, diagnosisButton); }
        }

        public string ToolTipTextObserve
        {
            get { return GetTip("Observe"); }
            set { SetTip("Observe", value, observeButton); }
        }

        public string ToolTipTextOptionButton
        {
            get { return GetTip("OptionButton"); }
            set { SetTip("OptionButton", value, optionsButton); }
        }

        public string ToolTipTextSimulation
        {
            get { return GetTip("Simulation"); }
            set { SetTip("Simulation", value, simulationButton); }
        }

        public string ToolTipTextTag
        {
            get { return GetTip("Tag"); }
            set { SetTip("Tag", value, null); }
        }

        public string ToolTipTextTagValue
        {
            get { return GetTip("TagValue"); }
            set { SetTip("TagValue", value, null); }
        }

        public string ToolTipTextTrend
        {
            get { return GetTip("Trend"); }
            set { SetTip("Trend", value, trendButton); }
        }

        public string ToolTipToDevice
        {
            get { return GetTip("ToDevice"); }
            set { SetTip("ToDevice", value, toDeviceButton); }
        }
        #endregion
    }
}
