using System.Windows.Forms;
namespace MulSync
{
    public partial class MainForm : BaseForm
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            toolStripContainer1 = new ToolStripContainer();
            mainTable = new TableLayoutPanel();
            SettingGroup = new GroupBox();
            flowLayoutPanelSettings = new FlowLayoutPanel();
            checkedListBoxSettings = new CheckedListBox();
            tableLayoutPanelUpDown = new TableLayoutPanel();
            buttonUp = new Button();
            buttonDown = new Button();
            tableLayoutPanelAction = new TableLayoutPanel();
            buttonNew = new Button();
            buttonDelete = new Button();
            syncList = new ListView();
            columnHeader1 = new ColumnHeader();
            columnHeader2 = new ColumnHeader();
            columnHeader3 = new ColumnHeader();
            listContextMenuStrip = new ContextMenuStrip(components);
            fromOpenContextMenuItem = new ToolStripMenuItem();
            toOpenContextMenuItem = new ToolStripMenuItem();
            toolStripSeparator10 = new ToolStripSeparator();
            fromPropertyContextMenuItem = new ToolStripMenuItem();
            toPropertyContextMenuItem = new ToolStripMenuItem();
            toolStripSeparator13 = new ToolStripSeparator();
            compareBaseContextMenuItem = new ToolStripMenuItem();
            propCompareToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator7 = new ToolStripSeparator();
            fromToContextMenuItem = new ToolStripMenuItem();
            toFromContextMenuItem = new ToolStripMenuItem();
            keepContextMenuItem = new ToolStripMenuItem();
            deleteContextMenuItem = new ToolStripMenuItem();
            groupBoxSetting = new GroupBox();
            labelSettingName = new Label();
            textBoxSettingName = new TextBox();
            labelSyncSource = new Label();
            flowLayoutPanelSource = new FlowLayoutPanel();
            textBoxFrom = new TextBox();
            buttonFromSelect = new Button();
            labelSyncDestination = new Label();
            flowLayoutPanelTarget = new FlowLayoutPanel();
            textBoxTo = new TextBox();
            buttonToSelect = new Button();
            tableLayoutPanelDetail = new TableLayoutPanel();
            checkBoxNoSubFolder = new CheckBox();
            buttonDetail = new Button();
            flowLayoutPanelCommands = new FlowLayoutPanel();
            buttonAdd = new Button();
            buttonUpdate = new Button();
            toolStrip1 = new ToolStrip();
            checkButton = new ToolStripButton();
            allCheckButton = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            copyButton = new ToolStripButton();
            toolStrip2 = new ToolStrip();
            leftOpenButton = new ToolStripButton();
            rightOpenButton = new ToolStripButton();
            toolStripSeparator12 = new ToolStripSeparator();
            leftPropertyButton = new ToolStripButton();
            rightPropertyButton = new ToolStripButton();
            compareButton = new ToolStripButton();
            toolStripSeparator14 = new ToolStripSeparator();
            leftButton = new ToolStripButton();
            rightButton = new ToolStripButton();
            toolStripSeparator6 = new ToolStripSeparator();
            keepButton = new ToolStripButton();
            deleteButton = new ToolStripButton();
            menuStrip1 = new MenuStrip();
            ファイルFToolStripMenuItem = new ToolStripMenuItem();
            newSettingMenuItem = new ToolStripMenuItem();
            openSettingMenuItem = new ToolStripMenuItem();
            saveSettingMenuItem = new ToolStripMenuItem();
            saveAsMenuItem = new ToolStripMenuItem();
            toolStripSeparator5 = new ToolStripSeparator();
            historyMenuItem1 = new ToolStripMenuItem();
            historyMenuItem2 = new ToolStripMenuItem();
            historyMenuItem3 = new ToolStripMenuItem();
            historyMenuItem4 = new ToolStripMenuItem();
            historyMenuItem5 = new ToolStripMenuItem();
            historySeparator = new ToolStripSeparator();
            exitMenuItem = new ToolStripMenuItem();
            編集EToolStripMenuItem = new ToolStripMenuItem();
            fromOpenMenuItem = new ToolStripMenuItem();
            toOpenMenuItem = new ToolStripMenuItem();
            toolStripSeparator11 = new ToolStripSeparator();
            fromPropertyMenuItem = new ToolStripMenuItem();
            toPropertyMenuItem = new ToolStripMenuItem();
            toolStripSeparator9 = new ToolStripSeparator();
            compareBaseMenuItem = new ToolStripMenuItem();
            compareToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator8 = new ToolStripSeparator();
            fromToMenuItem = new ToolStripMenuItem();
            toFromMenuItem = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            keepMenuItem = new ToolStripMenuItem();
            deleteMenuItem = new ToolStripMenuItem();
            toolStripMenuItem1 = new ToolStripMenuItem();
            checkMenuItem = new ToolStripMenuItem();
            allCheckMenuItem = new ToolStripMenuItem();
            toolStripSeparator3 = new ToolStripSeparator();
            copyMenuItem = new ToolStripMenuItem();
            SettingToolStripMenuItem = new ToolStripMenuItem();
            stop1stToolStripMenuItem = new ToolStripMenuItem();
            ignoreLess2ToolStripMenuItem = new ToolStripMenuItem();
            useRecycleBinToolStripMenuItem = new ToolStripMenuItem();
            ヘルプHToolStripMenuItem = new ToolStripMenuItem();
            helpMenuItem = new ToolStripMenuItem();
            toolStripSeparator4 = new ToolStripSeparator();
            aboutMenuItem = new ToolStripMenuItem();
            statusStrip1 = new StatusStrip();
            toolStripStatusLabel1 = new ToolStripStatusLabel();
            toolStripStatusLabel2 = new ToolStripStatusLabel();
            mainHelpProvider = new HelpProvider();
            toolStripContainer1.ContentPanel.SuspendLayout();
            toolStripContainer1.TopToolStripPanel.SuspendLayout();
            toolStripContainer1.SuspendLayout();
            mainTable.SuspendLayout();
            SettingGroup.SuspendLayout();
            flowLayoutPanelSettings.SuspendLayout();
            tableLayoutPanelUpDown.SuspendLayout();
            tableLayoutPanelAction.SuspendLayout();
            listContextMenuStrip.SuspendLayout();
            groupBoxSetting.SuspendLayout();
            flowLayoutPanelSource.SuspendLayout();
            flowLayoutPanelTarget.SuspendLayout();
            tableLayoutPanelDetail.SuspendLayout();
            flowLayoutPanelCommands.SuspendLayout();
            toolStrip1.SuspendLayout();
            toolStrip2.SuspendLayout();
            menuStrip1.SuspendLayout();
            statusStrip1.SuspendLayout();
            SuspendLayout();
            resources.ApplyResources(toolStripContainer1, "toolStripContainer1");
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            resources.ApplyResources(toolStripContainer1.BottomToolStripPanel, "toolStripContainer1.BottomToolStripPanel");
            mainHelpProvider.SetHelpKeyword(toolStripContainer1.BottomToolStripPanel, resources.GetString("toolStripContainer1.BottomToolStripPanel.HelpKeyword"));
            mainHelpProvider.SetHelpNavigator(toolStripContainer1.BottomToolStripPanel, (HelpNavigator)resources.GetObject("toolStripContainer1.BottomToolStripPanel.HelpNavigator"));
            mainHelpProvider.SetHelpString(toolStripContainer1.BottomToolStripPanel, resources.GetString("toolStripContainer1.BottomToolStripPanel.HelpString"));
            mainHelpProvider.SetShowHelp(toolStripContainer1.BottomToolStripPanel, (bool)resources.GetObject("toolStripContainer1.BottomToolStripPanel.ShowHelp"));
            // 
            // toolStripContainer1.ContentPanel
            // 
            resources.ApplyResources(toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
            toolStripContainer1.ContentPanel.Controls.Add(mainTable);
            mainHelpProvider.SetHelpKeyword(toolStripContainer1.ContentPanel, resources.GetString("toolStripContainer1.ContentPanel.HelpKeyword"));
            mainHelpProvider.SetHelpNavigator(toolStripContainer1.ContentPanel, (HelpNavigator)resources.GetObject("toolStripContainer1.ContentPanel.HelpNavigator"));
            mainHelpProvider.SetHelpString(toolStripContainer1.ContentPanel, resources.GetString("toolStripContainer1.ContentPanel.HelpString"));
            mainHelpProvider.SetShowHelp(toolStripContainer1.ContentPanel, (bool)resources.GetObject("toolStripContainer1.ContentPanel.ShowHelp"));
            mainHelpProvider.SetHelpKeyword(toolStripContainer1, resources.GetString("toolStripContainer1.HelpKeyword"));
            mainHelpProvider.SetHelpNavigator(toolStripContainer1, (HelpNavigator)resources.GetObject("toolStripContainer1.HelpNavigator"));
            mainHelpProvider.SetHelpString(toolStripContainer1, resources.GetString("toolStripContainer1.HelpString"));
            // 
            // toolStripContainer1.LeftToolStripPanel
            // 
            resources.ApplyResources(toolStripContainer1.LeftToolStripPanel, "toolStripContainer1.LeftToolStripPanel");
            mainHelpProvider.SetHelpKeyword(toolStripContainer1.LeftToolStripPanel, resources.GetString("toolStripContainer1.LeftToolStripPanel.HelpKeyword"));
            mainHelpProvider.SetHelpNavigator(toolStripContainer1.LeftToolStripPanel, (HelpNavigator)resources.GetObject("toolStripContainer1.LeftToolStripPanel.HelpNavigator"));
            mainHelpProvider.SetHelpString(toolStripContainer1.LeftToolStripPanel, resources.GetString("toolStripContainer1.LeftToolStripPanel.HelpString"));
            mainHelpProvider.SetShowHelp(toolStripContainer1.LeftToolStripPanel, (bool)resources.GetObject("toolStripContainer1.LeftToolStripPanel.ShowHelp"));
            toolStripContainer1.Name = "toolStripContainer1";
            // 
            // toolStripContainer1.RightToolStripPanel
            // 
            resources.ApplyResources(toolStripContainer1.RightToolStripPanel, "toolStripContainer1.RightToolStripPanel");
            mainHelpProvider.SetHelpKeyword(toolStripContainer1.RightToolStripPanel, resources.GetString("toolStripContainer1.RightToolStripPanel.HelpKeyword"));
            mainHelpProvider.SetHelpNavigator(toolStripContainer1.RightToolStripPanel, (HelpNavigator)resources.GetObject("toolStripContainer1.RightToolStripPanel.HelpNavigator"));
            mainHelpProvider.SetHelpString(toolStripContainer1.RightToolStripPanel, resources.GetString("toolStripContainer1.RightToolStripPanel.HelpString"));
            mainHelpProvider.SetShowHelp(toolStripContainer1.RightToolStripPanel, (bool)resources.GetObject("toolStripContainer1.RightToolStripPanel.ShowHelp"));
            mainHelpProvider.SetShowHelp(toolStripContainer1, (bool)resources.GetObject("toolStripContainer1.ShowHelp"));
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            resources.ApplyResources(toolStripContainer1.TopToolStripPanel, "toolStripContainer1.TopToolStripPanel");
            toolStripContainer1.TopToolStripPanel.Controls.Add(toolStrip1);
            toolStripContainer1.TopToolStripPanel.Controls.Add(toolStrip2);
            mainHelpProvider.SetHelpKeyword(toolStripContainer1.TopToolStripPanel, resources.GetString("toolStripContainer1.TopToolStripPanel.HelpKeyword"));
            mainHelpProvider.SetHelpNavigator(toolStripContainer1.TopToolStripPanel, (HelpNavigator)resources.GetObject("toolStripContainer1.TopToolStripPanel.HelpNavigator"));
            mainHelpProvider.SetHelpString(toolStripContainer1.TopToolStripPanel, resources.GetString("toolStripContainer1.TopToolStripPanel.HelpString"));
            mainHelpProvider.SetShowHelp(toolStripContainer1.TopToolStripPanel, (bool)resources.GetObject("toolStripContainer1.TopToolStripPanel.ShowHelp"));
            // 
            // mainTable
            // 
            resources.ApplyResources(mainTable, "mainTable");
            mainTable.Controls.Add(SettingGroup, 0, 0);
            mainTable.Controls.Add(syncList, 0, 1);
            mainTable.Controls.Add(groupBoxSetting, 1, 0);
            mainHelpProvider.SetHelpKeyword(mainTable, resources.GetString("mainTable.HelpKeyword"));
            mainHelpProvider.SetHelpNavigator(mainTable, (HelpNavigator)resources.GetObject("mainTable.HelpNavigator"));
            mainHelpProvider.SetHelpString(mainTable, resources.GetString("mainTable.HelpString"));
            mainTable.Name = "mainTable";
            mainHelpProvider.SetShowHelp(mainTable, (bool)resources.GetObject("mainTable.ShowHelp"));
            // 
            // SettingGroup
            // 
            resources.ApplyResources(SettingGroup, "SettingGroup");
            SettingGroup.Controls.Add(flowLayoutPanelSettings);
            mainHelpProvider.SetHelpKeyword(SettingGroup, resources.GetString("SettingGroup.HelpKeyword"));
            mainHelpProvider.SetHelpNavigator(SettingGroup, (HelpNavigator)resources.GetObject("SettingGroup.HelpNavigator"));
            mainHelpProvider.SetHelpString(SettingGroup, resources.GetString("SettingGroup.HelpString"));
            SettingGroup.Name = "SettingGroup";
            mainHelpProvider.SetShowHelp(SettingGroup, (bool)resources.GetObject("SettingGroup.ShowHelp"));
            SettingGroup.TabStop = false;
            // 
            // flowLayoutPanelSettings
            // 
            resources.ApplyResources(flowLayoutPanelSettings, "flowLayoutPanelSettings");
            flowLayoutPanelSettings.Controls.Add(checkedListBoxSettings);
            flowLayoutPanelSettings.Controls.Add(tableLayoutPanelUpDown);
            flowLayoutPanelSettings.Controls.Add(tableLayoutPanelAction);
            mainHelpProvider.SetHelpKeyword(flowLayoutPanelSettings, resources.GetString("flowLayoutPanelSettings.HelpKeyword"));
            mainHelpProvider.SetHelpNavigator(flowLayoutPanelSettings, (HelpNavigator)resources.GetObject("flowLayoutPanelSettings.HelpNavigator"));
            mainHelpProvider.SetHelpString(flowLayoutPanelSettings, resources.GetString("flowLayoutPanelSettings.HelpString"));
            flowLayoutPanelSettings.Name = "flowLayoutPanelSettings";
            mainHelpProvider.SetShowHelp(flowLayoutPanelSettings, (bool)resources.GetObject("flowLayoutPanelSettings.ShowHelp"));
            // 
            // checkedListBoxSettings
            // 
            resources.ApplyResources(checkedListBoxSettings, "checkedListBoxSettings");
            checkedListBoxSettings.FormattingEnabled = true;
            mainHelpProvider.SetHelpKeyword(checkedListBoxSettings, resources.GetString("checkedListBoxSettings.HelpKeyword"));
            mainHelpProvider.SetHelpNavigator(checkedListBoxSettings, (HelpNavigator)resources.GetObject("checkedListBoxSettings.HelpNavigator"));
            mainHelpProvider.SetHelpString(checkedListBoxSettings, resources.GetString("checkedListBoxSettings.HelpString"));
            checkedListBoxSettings.Name = "checkedListBoxSettings";
            mainHelpProvider.SetShowHelp(checkedListBoxSettings, (bool)resources.GetObject("checkedListBoxSettings.ShowHelp"));
            checkedListBoxSettings.ItemCheck += CheckedListBoxSettings_ItemCheck;
            checkedListBoxSettings.SelectedIndexChanged += CheckedListBoxSettings_SelectedIndexChanged;
            // 
            // tableLayoutPanelUpDown
            // 
            resources.ApplyResources(tableLayoutPanelUpDown, "tableLayoutPanelUpDown");
            tableLayoutPanelUpDown.Controls.Add(buttonUp, 0, 0);
            tableLayoutPanelUpDown.Controls.Add(buttonDown, 1, 0);
            mainHelpProvider.SetHelpKeyword(tableLayoutPanelUpDown, resources.GetString("tableLayoutPanelUpDown.HelpKeyword"));
            mainHelpProvider.SetHelpNavigator(tableLayoutPanelUpDown, (HelpNavigator)resources.GetObject("tableLayoutPanelUpDown.HelpNavigator"));
            mainHelpProvider.SetHelpString(tableLayoutPanelUpDown, resources.GetString("tableLayoutPanelUpDown.HelpString"));
            tableLayoutPanelUpDown.Name = "tableLayoutPanelUpDown";
            mainHelpProvider.SetShowHelp(tableLayoutPanelUpDown, (bool)resources.GetObject("tableLayoutPanelUpDown.ShowHelp"));
            // 
            // buttonUp
            // 
            resources.ApplyResources(buttonUp, "buttonUp");
            mainHelpProvider.SetHelpKeyword(buttonUp, resources.GetString("buttonUp.HelpKeyword"));
            mainHelpProvider.SetHelpNavigator(buttonUp, (HelpNavigator)resources.GetObject("buttonUp.HelpNavigator"));
            mainHelpProvider.SetHelpString(buttonUp, resources.GetString("buttonUp.HelpString"));
            buttonUp.Name = "buttonUp";
            mainHelpProvider.SetShowHelp(buttonUp, (bool)resources.GetObject("buttonUp.ShowHelp"));
            buttonUp.UseVisualStyleBackColor = true;
            buttonUp.Click += buttonUp_Click;
            buttonUp.Enter += buttonUp_Enter;
            buttonUp.Leave += buttonUp_Leave;
            buttonUp.MouseEnter += buttonUp_Enter;
            buttonUp.MouseLeave += buttonUp_Leave;
            // 
            // buttonDown
            // 
            resources.ApplyResources(buttonDown, "buttonDown");
            mainHelpProvider.SetHelpKeyword(buttonDown, resources.GetString("buttonDown.HelpKeyword"));
            mainHelpProvider.SetHelpNavigator(buttonDown, (HelpNavigator)resources.GetObject("buttonDown.HelpNavigator"));
            mainHelpProvider.SetHelpString(buttonDown, resources.GetString("buttonDown.HelpString"));
            buttonDown.Name = "buttonDown";
            mainHelpProvider.SetShowHelp(buttonDown, (bool)resources.GetObject("buttonDown.ShowHelp"));
            buttonDown.UseVisualStyleBackColor = true;
            buttonDown.Click += buttonDown_Click;
            buttonDown.Enter += buttonDown_Enter;
            buttonDown.Leave += buttonDown_Leave;
            buttonDown.MouseEnter += buttonDown_Enter;
            buttonDown.MouseLeave += buttonDown_Leave;
            // 
            // tableLayoutPanelAction
            // 
            resources.ApplyResources(tableLayoutPanelAction, "tableLayoutPanelAction");
            tableLayoutPanelAction.Controls.Add(buttonNew, 0, 0);
            tableLayoutPanelAction.Controls.Add(buttonDelete, 1, 0);
            mainHelpProvider.SetHelpKeyword(tableLayoutPanelAction, resources.GetString("tableLayoutPanelAction.HelpKeyword"));
            mainHelpProvider.SetHelpNavigator(tableLayoutPanelAction, (HelpNavigator)resources.GetObject("tableLayoutPanelAction.HelpNavigator"));
            mainHelpProvider.SetHelpString(tableLayoutPanelAction, resources.GetString("tableLayoutPanelAction.HelpString"));
            tableLayoutPanelAction.Name = "tableLayoutPanelAction";
            mainHelpProvider.SetShowHelp(tableLayoutPanelAction, (bool)resources.GetObject("tableLayoutPanelAction.ShowHelp"));
            // 
            // buttonNew
            // 
            resources.ApplyResources(buttonNew, "buttonNew");
            mainHelpProvider.SetHelpKeyword(buttonNew, resources.GetString("buttonNew.HelpKeyword"));
            mainHelpProvider.SetHelpNavigator(buttonNew, (HelpNavigator)resources.GetObject("buttonNew.HelpNavigator"));
            mainHelpProvider.SetHelpString(buttonNew, resources.GetString("buttonNew.HelpString"));
            buttonNew.Name = "buttonNew";
            mainHelpProvider.SetShowHelp(buttonNew, (bool)resources.GetObject("buttonNew.ShowHelp"));
            buttonNew.UseVisualStyleBackColor = true;
            buttonNew.Click += ButtonNew_Click;
            buttonNew.Enter += ButtonNewHover;
            buttonNew.Leave += ButtonNewLeaved;
            buttonNew.MouseEnter += ButtonNewHover;
            buttonNew.MouseLeave += ButtonNewLeaved;
            // 
            // buttonDelete
            // 
            resources.ApplyResources(buttonDelete, "buttonDelete");
            mainHelpProvider.SetHelpKeyword(buttonDelete, resources.GetString("buttonDelete.HelpKeyword"));
            mainHelpProvider.SetHelpNavigator(buttonDelete, (HelpNavigator)resources.GetObject("buttonDelete.HelpNavigator"));
            mainHelpProvider.SetHelpString(buttonDelete, resources.GetString("buttonDelete.HelpString"));
            buttonDelete.Name = "buttonDelete";
            mainHelpProvider.SetShowHelp(buttonDelete, (bool)resources.GetObject("buttonDelete.ShowHelp"));
            buttonDelete.UseVisualStyleBackColor = true;
            buttonDelete.Click += ButtonDelete_Click;
            buttonDelete.Enter += ButtonDeleteHover;
            buttonDelete.Leave += ButtonDeleteLeaved;
            buttonDelete.MouseEnter += ButtonDeleteHover;
            buttonDelete.MouseLeave += ButtonDeleteLeaved;
            // 
            // syncList
            // 
            resources.ApplyResources(syncList, "syncList");
            syncList.AutoArrange = false;
            syncList.Columns.AddRange(new ColumnHeader[] {
            columnHeader1,
            columnHeader2,
            columnHeader3});
            syncList.ContextMenuStrip = listContextMenuStrip;
            syncList.FullRowSelect = true;
            syncList.GridLines = true;
            mainHelpProvider.SetHelpKeyword(syncList, resources.GetString("syncList.HelpKeyword"));
            mainHelpProvider.SetHelpNavigator(syncList, (HelpNavigator)resources.GetObject("syncList.HelpNavigator"));
            mainHelpProvider.SetHelpString(syncList, resources.GetString("syncList.HelpString"));
            syncList.HideSelection = false;
            syncList.Name = "syncList";
            mainHelpProvider.SetShowHelp(syncList, (bool)resources.GetObject("syncList.ShowHelp"));
            syncList.ShowItemToolTips = true;
            syncList.UseCompatibleStateImageBehavior = false;
            syncList.View = View.Details;
            syncList.ColumnClick += SyncList_ColumnClick;
            syncList.SelectedIndexChanged += SyncList_SelectedIndexChanged;
            syncList.Enter += SyncList_Enter;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(columnHeader3, "columnHeader3");
            // 
            // listContextMenuStrip
            // 
            resources.ApplyResources(listContextMenuStrip, "listContextMenuStrip");
            mainHelpProvider.SetHelpKeyword(listContextMenuStrip, resources.GetString("listContextMenuStrip.HelpKeyword"));
            mainHelpProvider.SetHelpNavigator(listContextMenuStrip, (HelpNavigator)resources.GetObject("listContextMenuStrip.HelpNavigator"));
            mainHelpProvider.SetHelpString(listContextMenuStrip, resources.GetString("listContextMenuStrip.HelpString"));
            listContextMenuStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            listContextMenuStrip.Items.AddRange(new ToolStripItem[] {
            fromOpenContextMenuItem,
            toOpenContextMenuItem,
            toolStripSeparator10,
            fromPropertyContextMenuItem,
            toPropertyContextMenuItem,
            toolStripSeparator13,
            compareBaseContextMenuItem,
            toolStripSeparator7,
            fromToContextMenuItem,
            toFromContextMenuItem,
            keepContextMenuItem,
            deleteContextMenuItem});
            listContextMenuStrip.Name = "listContextMenuStrip";
            mainHelpProvider.SetShowHelp(listContextMenuStrip, (bool)resources.GetObject("listContextMenuStrip.ShowHelp"));
            listContextMenuStrip.Opening += ListContextMenuStrip_Opening;
            // 
            // fromOpenContextMenuItem
            // 
            resources.ApplyResources(fromOpenContextMenuItem, "fromOpenContextMenuItem");
            fromOpenContextMenuItem.Name = "fromOpenContextMenuItem";
            fromOpenContextMenuItem.Click += FromOpenContextMenuItemClick;
            fromOpenContextMenuItem.MouseEnter += FromOpenContextMenuItem_MouseEnter;
            fromOpenContextMenuItem.MouseLeave += FromOpenContextMenuItem_MouseLeave;
            // 
            // toOpenContextMenuItem
            // 
            resources.ApplyResources(toOpenContextMenuItem, "toOpenContextMenuItem");
            toOpenContextMenuItem.Name = "toOpenContextMenuItem";
            toOpenContextMenuItem.Click += ToOpenContextMenuItemClick;
            toOpenContextMenuItem.MouseEnter += ToOpenContextMenuItem_MouseEnter;
            toOpenContextMenuItem.MouseLeave += ToOpenContextMenuItem_MouseLeave;
            // 
            // toolStripSeparator10
            // 
            resources.ApplyResources(toolStripSeparator10, "toolStripSeparator10");
            toolStripSeparator10.Name = "toolStripSeparator10";
            // 
            // fromPropertyContextMenuItem
            // 
            resources.ApplyResources(fromPropertyContextMenuItem, "fromPropertyContextMenuItem");
            fromPropertyContextMenuItem.Name = "fromPropertyContextMenuItem";
            fromPropertyContextMenuItem.Click += FromPropertyContextMenuItem_Click;
            fromPropertyContextMenuItem.MouseEnter += FromPropertyContextMenuItem_MouseEnter;
            fromPropertyContextMenuItem.MouseLeave += FromPropertyContextMenuItem_MouseLeave;
            // 
            // toPropertyContextMenuItem
            // 
            resources.ApplyResources(toPropertyContextMenuItem, "toPropertyContextMenuItem");
            toPropertyContextMenuItem.Name = "toPropertyContextMenuItem";
            toPropertyContextMenuItem.Click += ToPropertyContextMenuItem_Click;
            toPropertyContextMenuItem.MouseEnter += ToPropertyContextMenuItem_MouseEnter;
            toPropertyContextMenuItem.MouseLeave += ToPropertyContextMenuItem_MouseLeave;
            // 
            // toolStripSeparator13
            // 
            resources.ApplyResources(toolStripSeparator13, "toolStripSeparator13");
            toolStripSeparator13.Name = "toolStripSeparator13";
            // 
            // compareBaseContextMenuItem
            // 
            resources.ApplyResources(compareBaseContextMenuItem, "compareBaseContextMenuItem");
            compareBaseContextMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            propCompareToolStripMenuItem});
            compareBaseContextMenuItem.Name = "compareBaseContextMenuItem";
            // 
            // propCompareToolStripMenuItem
            // 
            resources.ApplyResources(propCompareToolStripMenuItem, "propCompareToolStripMenuItem");
            propCompareToolStripMenuItem.Name = "propCompareToolStripMenuItem";
            propCompareToolStripMenuItem.Click += propCompareToolStripMenuItem_Click;
            propCompareToolStripMenuItem.MouseEnter += propCompareToolStripMenuItem_Enter;
            propCompareToolStripMenuItem.MouseLeave += propCompareToolStripMenuItem_Leave;
            // 
            // toolStripSeparator7
            // 
            resources.ApplyResources(toolStripSeparator7, "toolStripSeparator7");
            toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // fromToContextMenuItem
            // 
            resources.ApplyResources(fromToContextMenuItem, "fromToContextMenuItem");
            fromToContextMenuItem.Name = "fromToContextMenuItem";
            fromToContextMenuItem.Click += FromToContextMenuItemClick;
            fromToContextMenuItem.MouseEnter += FromToContextMenuItem_MouseEnter;
            fromToContextMenuItem.MouseLeave += FromToContextMenuItem_MouseLeave;
            // 
            // toFromContextMenuItem
            // 
            resources.ApplyResources(toFromContextMenuItem, "toFromContextMenuItem");
            toFromContextMenuItem.Name = "toFromContextMenuItem";
            toFromContextMenuItem.Click += ToFromContextMenuItemClick;
            toFromContextMenuItem.MouseEnter += ToFromContextMenuItem_MouseEnter;
            toFromContextMenuItem.MouseLeave += ToFromContextMenuItem_MouseLeave;
            // 
            // keepContextMenuItem
            // 
            resources.ApplyResources(keepContextMenuItem, "keepContextMenuItem");
            keepContextMenuItem.Name = "keepContextMenuItem";
            keepContextMenuItem.Click += KeepContextMenuItemClick;
            keepContextMenuItem.MouseEnter += KeepContextMenuItem_MouseEnter;
            keepContextMenuItem.MouseLeave += KeepContextMenuItem_MouseLeave;
            // 
            // deleteContextMenuItem
            // 
            resources.ApplyResources(deleteContextMenuItem, "deleteContextMenuItem");
            deleteContextMenuItem.Name = "deleteContextMenuItem";
            deleteContextMenuItem.Click += DeleteContextMenuItemClick;
            deleteContextMenuItem.MouseEnter += DeleteContextMenuItem_MouseEnter;
            deleteContextMenuItem.MouseLeave += DeleteContextMenuItem_MouseLeave;
            // 
            // groupBoxSetting
            // 
            resources.ApplyResources(groupBoxSetting, "groupBoxSetting");
            groupBoxSetting.Controls.Add(labelSettingName);
            groupBoxSetting.Controls.Add(textBoxSettingName);
            groupBoxSetting.Controls.Add(labelSyncSource);
            groupBoxSetting.Controls.Add(flowLayoutPanelSource);
            groupBoxSetting.Controls.Add(labelSyncDestination);
            groupBoxSetting.Controls.Add(flowLayoutPanelTarget);
            groupBoxSetting.Controls.Add(tableLayoutPanelDetail);
            groupBoxSetting.Controls.Add(flowLayoutPanelCommands);
            mainHelpProvider.SetHelpKeyword(groupBoxSetting, resources.GetString("groupBoxSetting.HelpKeyword"));
            mainHelpProvider.SetHelpNavigator(groupBoxSetting, (HelpNavigator)resources.GetObject("groupBoxSetting.HelpNavigator"));
            mainHelpProvider.SetHelpString(groupBoxSetting, resources.GetString("groupBoxSetting.HelpString"));
            groupBoxSetting.Name = "groupBoxSetting";
            mainHelpProvider.SetShowHelp(groupBoxSetting, (bool)resources.GetObject("groupBoxSetting.ShowHelp"));
            groupBoxSetting.TabStop = false;
            // 
            // labelSettingName
            // 
            resources.ApplyResources(labelSettingName, "labelSettingName");
            mainHelpProvider.SetHelpKeyword(labelSettingName, resources.GetString("labelSettingName.HelpKeyword"));
            mainHelpProvider.SetHelpNavigator(labelSettingName, (HelpNavigator)resources.GetObject("labelSettingName.HelpNavigator"));
            mainHelpProvider.SetHelpString(labelSettingName, resources.GetString("labelSettingName.HelpString"));
            labelSettingName.Name = "labelSettingName";
            mainHelpProvider.SetShowHelp(labelSettingName, (bool)resources.GetObject("labelSettingName.ShowHelp"));
            // 
            // textBoxSettingName
            // 
            resources.ApplyResources(textBoxSettingName, "textBoxSettingName");
            mainHelpProvider.SetHelpKeyword(textBoxSettingName, resources.GetString("textBoxSettingName.HelpKeyword"));
            mainHelpProvider.SetHelpNavigator(textBoxSettingName, (HelpNavigator)resources.GetObject("textBoxSettingName.HelpNavigator"));
            mainHelpProvider.SetHelpString(textBoxSettingName, resources.GetString("textBoxSettingName.HelpString"));
            textBoxSettingName.Name = "textBoxSettingName";
            mainHelpProvider.SetShowHelp(textBoxSettingName, (bool)resources.GetObject("textBoxSettingName.ShowHelp"));
            textBoxSettingName.Enter += TextBoxSettingName_MouseEnter;
            textBoxSettingName.Leave += TextBoxSettingName_Leave;
            textBoxSettingName.MouseEnter += TextBoxSettingName_MouseEnter;
            textBoxSettingName.MouseLeave += TextBoxSettingName_MouseLeave;
            // 
            // labelSyncSource
            // 
            resources.ApplyResources(labelSyncSource, "labelSyncSource");
            mainHelpProvider.SetHelpKeyword(labelSyncSource, resources.GetString("labelSyncSource.HelpKeyword"));
            mainHelpProvider.SetHelpNavigator(labelSyncSource, (HelpNavigator)resources.GetObject("labelSyncSource.HelpNavigator"));
            mainHelpProvider.SetHelpString(labelSyncSource, resources.GetString("labelSyncSource.HelpString"));
            labelSyncSource.Name = "labelSyncSource";
            mainHelpProvider.SetShowHelp(labelSyncSource, (bool)resources.GetObject("labelSyncSource.ShowHelp"));
            // 
            // flowLayoutPanelSource
            // 
            resources.ApplyResources(flowLayoutPanelSource, "flowLayoutPanelSource");
            flowLayoutPanelSource.Controls.Add(textBoxFrom);
            flowLayoutPanelSource.Controls.Add(buttonFromSelect);
            mainHelpProvider.SetHelpKeyword(flowLayoutPanelSource, resources.GetString("flowLayoutPanelSource.HelpKeyword"));
            mainHelpProvider.SetHelpNavigator(flowLayoutPanelSource, (HelpNavigator)resources.GetObject("flowLayoutPanelSource.HelpNavigator"));
            mainHelpProvider.SetHelpString(flowLayoutPanelSource, resources.GetString("flowLayoutPanelSource.HelpString"));
            flowLayoutPanelSource.Name = "flowLayoutPanelSource";
            mainHelpProvider.SetShowHelp(flowLayoutPanelSource, (bool)resources.GetObject("flowLayoutPanelSource.ShowHelp"));
            // 
            // textBoxFrom
            // 
            resources.ApplyResources(textBoxFrom, "textBoxFrom");
            mainHelpProvider.SetHelpKeyword(textBoxFrom, resources.GetString("textBoxFrom.HelpKeyword"));
            mainHelpProvider.SetHelpNavigator(textBoxFrom, (HelpNavigator)resources.GetObject("textBoxFrom.HelpNavigator"));
            mainHelpProvider.SetHelpString(textBoxFrom, resources.GetString("textBoxFrom.HelpString"));
            textBoxFrom.Name = "textBoxFrom";
            mainHelpProvider.SetShowHelp(textBoxFrom, (bool)resources.GetObject("textBoxFrom.ShowHelp"));
            textBoxFrom.Enter += TextBoxFromEnterProc;
            textBoxFrom.Leave += TextBoxFromLeaveProc;
            textBoxFrom.MouseEnter += TextBoxFromMouseEnter;
            textBoxFrom.MouseLeave += TextBoxFromMouseLeave;
            // 
            // buttonFromSelect
            // 
            resources.ApplyResources(buttonFromSelect, "buttonFromSelect");
            mainHelpProvider.SetHelpKeyword(buttonFromSelect, resources.GetString("buttonFromSelect.HelpKeyword"));
            mainHelpProvider.SetHelpNavigator(buttonFromSelect, (HelpNavigator)resources.GetObject("buttonFromSelect.HelpNavigator"));
            mainHelpProvider.SetHelpString(buttonFromSelect, resources.GetString("buttonFromSelect.HelpString"));
            buttonFromSelect.Name = "buttonFromSelect";
            mainHelpProvider.SetShowHelp(buttonFromSelect, (bool)resources.GetObject("buttonFromSelect.ShowHelp"));
            buttonFromSelect.UseVisualStyleBackColor = true;
            buttonFromSelect.Click += ButtonFromSelect_Click;
            buttonFromSelect.Enter += ButtonFromSelectEnter;
            buttonFromSelect.Leave += ButtonFromSelectLeave;
            buttonFromSelect.MouseEnter += ButtonFromSelectMouseEnter;
            buttonFromSelect.MouseLeave += ButtonFromSelectMouseLeave;
            // 
            // labelSyncDestination
            // 
            resources.ApplyResources(labelSyncDestination, "labelSyncDestination");
            mainHelpProvider.SetHelpKeyword(labelSyncDestination, resources.GetString("labelSyncDestination.HelpKeyword"));
            mainHelpProvider.SetHelpNavigator(labelSyncDestination, (HelpNavigator)resources.GetObject("labelSyncDestination.HelpNavigator"));
            mainHelpProvider.SetHelpString(labelSyncDestination, resources.GetString("labelSyncDestination.HelpString"));
            labelSyncDestination.Name = "labelSyncDestination";
            mainHelpProvider.SetShowHelp(labelSyncDestination, (bool)resources.GetObject("labelSyncDestination.ShowHelp"));
            // 
            // flowLayoutPanelTarget
            // 
            resources.ApplyResources(flowLayoutPanelTarget, "flowLayoutPanelTarget");
            flowLayoutPanelTarget.Controls.Add(textBoxTo);
            flowLayoutPanelTarget.Controls.Add(buttonToSelect);
            mainHelpProvider.SetHelpKeyword(flowLayoutPanelTarget, resources.GetString("flowLayoutPanelTarget.HelpKeyword"));
            mainHelpProvider.SetHelpNavigator(flowLayoutPanelTarget, (HelpNavigator)resources.GetObject("flowLayoutPanelTarget.HelpNavigator"));
            mainHelpProvider.SetHelpString(flowLayoutPanelTarget, resources.GetString("flowLayoutPanelTarget.HelpString"));
            flowLayoutPanelTarget.Name = "flowLayoutPanelTarget";
            mainHelpProvider.SetShowHelp(flowLayoutPanelTarget, (bool)resources.GetObject("flowLayoutPanelTarget.ShowHelp"));
            // 
            // textBoxTo
            // 
            resources.ApplyResources(textBoxTo, "textBoxTo");
            mainHelpProvider.SetHelpKeyword(textBoxTo, resources.GetString("textBoxTo.HelpKeyword"));
            mainHelpProvider.SetHelpNavigator(textBoxTo, (HelpNavigator)resources.GetObject("textBoxTo.HelpNavigator"));
            mainHelpProvider.SetHelpString(textBoxTo, resources.GetString("textBoxTo.HelpString"));
            textBoxTo.Name = "textBoxTo";
            mainHelpProvider.SetShowHelp(textBoxTo, (bool)resources.GetObject("textBoxTo.ShowHelp"));
            textBoxTo.Enter += TextBoxToMouseEnter;
            textBoxTo.Leave += TextBoxToLeaveProc;
            textBoxTo.MouseEnter += TextBoxToMouseEnter;
            textBoxTo.MouseLeave += TextBoxToMouseLeave;
            // 
            // buttonToSelect
            // 
            resources.ApplyResources(buttonToSelect, "buttonToSelect");
            mainHelpProvider.SetHelpKeyword(buttonToSelect, resources.GetString("buttonToSelect.HelpKeyword"));
            mainHelpProvider.SetHelpNavigator(buttonToSelect, (HelpNavigator)resources.GetObject("buttonToSelect.HelpNavigator"));
            mainHelpProvider.SetHelpString(buttonToSelect, resources.GetString("buttonToSelect.HelpString"));
            buttonToSelect.Name = "buttonToSelect";
            mainHelpProvider.SetShowHelp(buttonToSelect, (bool)resources.GetObject("buttonToSelect.ShowHelp"));
            buttonToSelect.UseVisualStyleBackColor = true;
            buttonToSelect.Click += ButtonToSelect_Click;
            buttonToSelect.Enter += ButtonToSelectEnterProc;
            buttonToSelect.Leave += ButtonToSelectLeaveProc;
            buttonToSelect.MouseEnter += ButtonToSelectEnterProc;
            buttonToSelect.MouseLeave += ButtonToSelectLeaveProc;
            // 
            // tableLayoutPanelDetail
            // 
            resources.ApplyResources(tableLayoutPanelDetail, "tableLayoutPanelDetail");
            tableLayoutPanelDetail.BackColor = System.Drawing.SystemColors.Control;
            tableLayoutPanelDetail.Controls.Add(checkBoxNoSubFolder, 0, 0);
            tableLayoutPanelDetail.Controls.Add(buttonDetail, 1, 0);
            mainHelpProvider.SetHelpKeyword(tableLayoutPanelDetail, resources.GetString("tableLayoutPanelDetail.HelpKeyword"));
            mainHelpProvider.SetHelpNavigator(tableLayoutPanelDetail, (HelpNavigator)resources.GetObject("tableLayoutPanelDetail.HelpNavigator"));
            mainHelpProvider.SetHelpString(tableLayoutPanelDetail, resources.GetString("tableLayoutPanelDetail.HelpString"));
            tableLayoutPanelDetail.Name = "tableLayoutPanelDetail";
            mainHelpProvider.SetShowHelp(tableLayoutPanelDetail, (bool)resources.GetObject("tableLayoutPanelDetail.ShowHelp"));
            // 
            // checkBoxNoSubFolder
            // 
            resources.ApplyResources(checkBoxNoSubFolder, "checkBoxNoSubFolder");
            mainHelpProvider.SetHelpKeyword(checkBoxNoSubFolder, resources.GetString("checkBoxNoSubFolder.HelpKeyword"));
            mainHelpProvider.SetHelpNavigator(checkBoxNoSubFolder, (HelpNavigator)resources.GetObject("checkBoxNoSubFolder.HelpNavigator"));
            mainHelpProvider.SetHelpString(checkBoxNoSubFolder, resources.GetString("checkBoxNoSubFolder.HelpString"));
            checkBoxNoSubFolder.Name = "checkBoxNoSubFolder";
            mainHelpProvider.SetShowHelp(checkBoxNoSubFolder, (bool)resources.GetObject("checkBoxNoSubFolder.ShowHelp"));
            checkBoxNoSubFolder.UseVisualStyleBackColor = true;
            checkBoxNoSubFolder.CheckedChanged += checkBoxNoSubFolder_CheckedChanged;
            checkBoxNoSubFolder.Enter += checkBoxNoSubFolder_Enter;
            checkBoxNoSubFolder.Leave += checkBoxNoSubFolder_Leave;
            checkBoxNoSubFolder.MouseEnter += checkBoxNoSubFolder_Enter;
            checkBoxNoSubFolder.MouseLeave += checkBoxNoSubFolder_Leave;
            // 
            // buttonDetail
            // 
            resources.ApplyResources(buttonDetail, "buttonDetail");
            mainHelpProvider.SetHelpKeyword(buttonDetail, resources.GetString("buttonDetail.HelpKeyword"));
            mainHelpProvider.SetHelpNavigator(buttonDetail, (HelpNavigator)resources.GetObject("buttonDetail.HelpNavigator"));
            mainHelpProvider.SetHelpString(buttonDetail, resources.GetString("buttonDetail.HelpString"));
            buttonDetail.Name = "buttonDetail";
            mainHelpProvider.SetShowHelp(buttonDetail, (bool)resources.GetObject("buttonDetail.ShowHelp"));
            buttonDetail.UseVisualStyleBackColor = true;
            buttonDetail.Click += ButtonDetail_Click;
            buttonDetail.Enter += ButtonDetailHover;
            buttonDetail.Leave += ButtonDetailLeaved;
            buttonDetail.MouseEnter += ButtonDetailHover;
            buttonDetail.MouseLeave += ButtonDetailLeaved;
            // 
            // flowLayoutPanelCommands
            // 
            resources.ApplyResources(flowLayoutPanelCommands, "flowLayoutPanelCommands");
            flowLayoutPanelCommands.Controls.Add(buttonAdd);
            flowLayoutPanelCommands.Controls.Add(buttonUpdate);
            mainHelpProvider.SetHelpKeyword(flowLayoutPanelCommands, resources.GetString("flowLayoutPanelCommands.HelpKeyword"));
            mainHelpProvider.SetHelpNavigator(flowLayoutPanelCommands, (HelpNavigator)resources.GetObject("flowLayoutPanelCommands.HelpNavigator"));
            mainHelpProvider.SetHelpString(flowLayoutPanelCommands, resources.GetString("flowLayoutPanelCommands.HelpString"));
            flowLayoutPanelCommands.Name = "flowLayoutPanelCommands";
            mainHelpProvider.SetShowHelp(flowLayoutPanelCommands, (bool)resources.GetObject("flowLayoutPanelCommands.ShowHelp"));
            // 
            // buttonAdd
            // 
            resources.ApplyResources(buttonAdd, "buttonAdd");
            mainHelpProvider.SetHelpKeyword(buttonAdd, resources.GetString("buttonAdd.HelpKeyword"));
            mainHelpProvider.SetHelpNavigator(buttonAdd, (HelpNavigator)resources.GetObject("buttonAdd.HelpNavigator"));
            mainHelpProvider.SetHelpString(buttonAdd, resources.GetString("buttonAdd.HelpString"));
            buttonAdd.Name = "buttonAdd";
            mainHelpProvider.SetShowHelp(buttonAdd, (bool)resources.GetObject("buttonAdd.ShowHelp"));
            buttonAdd.UseVisualStyleBackColor = true;
            buttonAdd.Click += ButtonAdd_Click;
            buttonAdd.Enter += ButtonAddHover;
            buttonAdd.Leave += ButtonAddLeaved;
            buttonAdd.MouseEnter += ButtonAddHover;
            buttonAdd.MouseLeave += ButtonAddLeaved;
            // 
            // buttonUpdate
            // 
            resources.ApplyResources(buttonUpdate, "buttonUpdate");
            mainHelpProvider.SetHelpKeyword(buttonUpdate, resources.GetString("buttonUpdate.HelpKeyword"));
            mainHelpProvider.SetHelpNavigator(buttonUpdate, (HelpNavigator)resources.GetObject("buttonUpdate.HelpNavigator"));
            mainHelpProvider.SetHelpString(buttonUpdate, resources.GetString("buttonUpdate.HelpString"));
            buttonUpdate.Name = "buttonUpdate";
            mainHelpProvider.SetShowHelp(buttonUpdate, (bool)resources.GetObject("buttonUpdate.ShowHelp"));
            buttonUpdate.UseVisualStyleBackColor = true;
            buttonUpdate.Click += ButtonUpdate_Click;
            buttonUpdate.Enter += ButtonUpdateHover;
            buttonUpdate.Leave += ButtonUpdateLeaved;
            buttonUpdate.MouseEnter += ButtonUpdateHover;
            buttonUpdate.MouseLeave += ButtonUpdateLeaved;
            // 
            // toolStrip1
            // 
            resources.ApplyResources(toolStrip1, "toolStrip1");
            mainHelpProvider.SetHelpKeyword(toolStrip1, resources.GetString("toolStrip1.HelpKeyword"));
            mainHelpProvider.SetHelpNavigator(toolStrip1, (HelpNavigator)resources.GetObject("toolStrip1.HelpNavigator"));
            mainHelpProvider.SetHelpString(toolStrip1, resources.GetString("toolStrip1.HelpString"));
            toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            toolStrip1.Items.AddRange(new ToolStripItem[] {
            checkButton,
            allCheckButton,
            toolStripSeparator1,
            copyButton});
            toolStrip1.Name = "toolStrip1";
            mainHelpProvider.SetShowHelp(toolStrip1, (bool)resources.GetObject("toolStrip1.ShowHelp"));
            // 
            // checkButton
            // 
            resources.ApplyResources(checkButton, "checkButton");
            checkButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            checkButton.Name = "checkButton";
            checkButton.Click += CheckButton_Click;
            checkButton.MouseEnter += CheckButton_MouseEnter;
            checkButton.MouseLeave += CheckButton_MouseLeave;
            // 
            // allCheckButton
            // 
            resources.ApplyResources(allCheckButton, "allCheckButton");
            allCheckButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            allCheckButton.Name = "allCheckButton";
            allCheckButton.Click += AllCheckButton_Click;
            allCheckButton.MouseEnter += AllCheckButton_MouseEnter;
            allCheckButton.MouseLeave += AllCheckButton_MouseLeave;
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
            toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // copyButton
            // 
            resources.ApplyResources(copyButton, "copyButton");
            copyButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            copyButton.Name = "copyButton";
            copyButton.Click += CopyButton_Click;
            copyButton.MouseEnter += CopyButton_MouseEnter;
            copyButton.MouseLeave += CopyButton_MouseLeave;
            // 
            // toolStrip2
            // 
            resources.ApplyResources(toolStrip2, "toolStrip2");
            mainHelpProvider.SetHelpKeyword(toolStrip2, resources.GetString("toolStrip2.HelpKeyword"));
            mainHelpProvider.SetHelpNavigator(toolStrip2, (HelpNavigator)resources.GetObject("toolStrip2.HelpNavigator"));
            mainHelpProvider.SetHelpString(toolStrip2, resources.GetString("toolStrip2.HelpString"));
            toolStrip2.ImageScalingSize = new System.Drawing.Size(24, 24);
            toolStrip2.Items.AddRange(new ToolStripItem[] {
            leftOpenButton,
            rightOpenButton,
            toolStripSeparator12,
            leftPropertyButton,
            rightPropertyButton,
            compareButton,
            toolStripSeparator14,
            leftButton,
            rightButton,
            toolStripSeparator6,
            keepButton,
            deleteButton});
            toolStrip2.Name = "toolStrip2";
            mainHelpProvider.SetShowHelp(toolStrip2, (bool)resources.GetObject("toolStrip2.ShowHelp"));
            // 
            // leftOpenButton
            // 
            resources.ApplyResources(leftOpenButton, "leftOpenButton");
            leftOpenButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            leftOpenButton.Name = "leftOpenButton";
            leftOpenButton.Click += LeftOpenButton_Click;
            leftOpenButton.MouseEnter += LeftOpenButton_MouseEnter;
            leftOpenButton.MouseLeave += LeftOpenButton_MouseLeave;
            // 
            // rightOpenButton
            // 
            resources.ApplyResources(rightOpenButton, "rightOpenButton");
            rightOpenButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            rightOpenButton.Name = "rightOpenButton";
            rightOpenButton.Click += RightOpenButton_Click;
            rightOpenButton.MouseEnter += RightOpenButton_MouseEnter;
            rightOpenButton.MouseLeave += RightOpenButton_MouseLeave;
            // 
            // toolStripSeparator12
            // 
            resources.ApplyResources(toolStripSeparator12, "toolStripSeparator12");
            toolStripSeparator12.Name = "toolStripSeparator12";
            // 
            // leftPropertyButton
            // 
            resources.ApplyResources(leftPropertyButton, "leftPropertyButton");
            leftPropertyButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            leftPropertyButton.Name = "leftPropertyButton";
            leftPropertyButton.Click += LeftPropertyButton_Click;
            leftPropertyButton.MouseEnter += LeftPropertyButton_MouseEnter;
            leftPropertyButton.MouseLeave += LeftPropertyButton_MouseLeave;
            // 
            // rightPropertyButton
            // 
            resources.ApplyResources(rightPropertyButton, "rightPropertyButton");
            rightPropertyButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            rightPropertyButton.Name = "rightPropertyButton";
            rightPropertyButton.Click += RightPropertyButton_Click;
            rightPropertyButton.MouseEnter += RightPropertyButton_MouseEnter;
            rightPropertyButton.MouseLeave += RightPropertyButton_MouseLeave;
            // 
            // compareButton
            // 
            resources.ApplyResources(compareButton, "compareButton");
            compareButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            compareButton.Name = "compareButton";
            compareButton.Click += propCompareToolStripMenuItem_Click;
            compareButton.MouseEnter += propCompareToolStripMenuItem_Enter;
            compareButton.MouseLeave += propCompareToolStripMenuItem_Leave;
            // 
            // toolStripSeparator14
            // 
            resources.ApplyResources(toolStripSeparator14, "toolStripSeparator14");
            toolStripSeparator14.Name = "toolStripSeparator14";
            // 
            // leftButton
            // 
            resources.ApplyResources(leftButton, "leftButton");
            leftButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            leftButton.Name = "leftButton";
            leftButton.Click += LeftButton_Click;
            leftButton.MouseEnter += LeftButton_MouseEnter;
            leftButton.MouseLeave += LeftButton_MouseLeave;
            // 
            // rightButton
            // 
            resources.ApplyResources(rightButton, "rightButton");
            rightButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            rightButton.Name = "rightButton";
            rightButton.Click += RightButton_Click;
            rightButton.MouseEnter += RightButton_MouseEnter;
            rightButton.MouseLeave += RightButton_MouseLeave;
            // 
            // toolStripSeparator6
            // 
            resources.ApplyResources(toolStripSeparator6, "toolStripSeparator6");
            toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // keepButton
            // 
            resources.ApplyResources(keepButton, "keepButton");
            keepButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            keepButton.Name = "keepButton";
            keepButton.Click += KeepButton_Click;
            keepButton.MouseEnter += KeepButton_MouseEnter;
            keepButton.MouseLeave += KeepButton_MouseLeave;
            // 
            // deleteButton
            // 
            resources.ApplyResources(deleteButton, "deleteButton");
            deleteButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            deleteButton.Name = "deleteButton";
            deleteButton.Click += DeleteButton_Click;
            deleteButton.MouseEnter += DeleteButton_MouseEnter;
            deleteButton.MouseLeave += DeleteButton_MouseLeave;
            // 
            // menuStrip1
            // 
            resources.ApplyResources(menuStrip1, "menuStrip1");
            mainHelpProvider.SetHelpKeyword(menuStrip1, resources.GetString("menuStrip1.HelpKeyword"));
            mainHelpProvider.SetHelpNavigator(menuStrip1, (HelpNavigator)resources.GetObject("menuStrip1.HelpNavigator"));
            mainHelpProvider.SetHelpString(menuStrip1, resources.GetString("menuStrip1.HelpString"));
            menuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            menuStrip1.Items.AddRange(new ToolStripItem[] {
            ファイルFToolStripMenuItem,
            編集EToolStripMenuItem,
            toolStripMenuItem1,
            SettingToolStripMenuItem,
            ヘルプHToolStripMenuItem});
            menuStrip1.Name = "menuStrip1";
            mainHelpProvider.SetShowHelp(menuStrip1, (bool)resources.GetObject("menuStrip1.ShowHelp"));
            // 
            // ファイルFToolStripMenuItem
            // 
            resources.ApplyResources(ファイルFToolStripMenuItem, "ファイルFToolStripMenuItem");
            ファイルFToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            newSettingMenuItem,
            openSettingMenuItem,
            saveSettingMenuItem,
            saveAsMenuItem,
            toolStripSeparator5,
            historyMenuItem1,
            historyMenuItem2,
            historyMenuItem3,
            historyMenuItem4,
            historyMenuItem5,
            historySeparator,
            exitMenuItem});
            ファイルFToolStripMenuItem.Name = "ファイルFToolStripMenuItem";
            // 
            // newSettingMenuItem
            // 
            resources.ApplyResources(newSettingMenuItem, "newSettingMenuItem");
            newSettingMenuItem.Name = "newSettingMenuItem";
            newSettingMenuItem.Click += NewSettingMenuItem_Click;
            newSettingMenuItem.MouseEnter += NewSettingMenuItemMouseEnter;
            newSettingMenuItem.MouseLeave += NewSettingMenuItemMouseLeave;
            // 
            // openSettingMenuItem
            // 
            resources.ApplyResources(openSettingMenuItem, "openSettingMenuItem");
            openSettingMenuItem.Name = "openSettingMenuItem";
            openSettingMenuItem.Click += OpenSettingMenuItem_Click;
            openSettingMenuItem.MouseEnter += OpenSettingMenuItemMouseEnter;
            openSettingMenuItem.MouseLeave += OpenSettingMenuItemMouseLeave;
            // 
            // saveSettingMenuItem
            // 
            resources.ApplyResources(saveSettingMenuItem, "saveSettingMenuItem");
            saveSettingMenuItem.Name = "saveSettingMenuItem";
            saveSettingMenuItem.Click += SaveSettingMenuItem_Click;
            saveSettingMenuItem.MouseEnter += SaveSettingMenuItemMouseEnter;
            saveSettingMenuItem.MouseLeave += SaveSettingMenuItemMouseLeave;
            // 
            // saveAsMenuItem
            // 
            resources.ApplyResources(saveAsMenuItem, "saveAsMenuItem");
            saveAsMenuItem.Name = "saveAsMenuItem";
            saveAsMenuItem.Click += SaveAsMenuItem_Click;
            saveAsMenuItem.MouseEnter += SaveAsMenuItemMouseEnter;
            saveAsMenuItem.MouseLeave += SaveAsMenuItemMouseLeave;
            // 
            // toolStripSeparator5
            // 
            resources.ApplyResources(toolStripSeparator5, "toolStripSeparator5");
            toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // historyMenuItem1
            // 
            resources.ApplyResources(historyMenuItem1, "historyMenuItem1");
            historyMenuItem1.Name = "historyMenuItem1";
            historyMenuItem1.Click += HistoryMenuItem1Click;
            // 
            // historyMenuItem2
            // 
            resources.ApplyResources(historyMenuItem2, "historyMenuItem2");
            historyMenuItem2.Name = "historyMenuItem2";
            historyMenuItem2.Click += HistoryMenuItem2Click;
            // 
            // historyMenuItem3
            // 
            resources.ApplyResources(historyMenuItem3, "historyMenuItem3");
            historyMenuItem3.Name = "historyMenuItem3";
            historyMenuItem3.Click += HistoryMenuItem3Click;
            // 
            // historyMenuItem4
            // 
            resources.ApplyResources(historyMenuItem4, "historyMenuItem4");
            historyMenuItem4.Name = "historyMenuItem4";
            historyMenuItem4.Click += HistoryMenuItem4Click;
            // 
            // historyMenuItem5
            // 
            resources.ApplyResources(historyMenuItem5, "historyMenuItem5");
            historyMenuItem5.Name = "historyMenuItem5";
            historyMenuItem5.Click += HistoryMenuItem5Click;
            // 
            // historySeparator
            // 
            resources.ApplyResources(historySeparator, "historySeparator");
            historySeparator.Name = "historySeparator";
            // 
            // exitMenuItem
            // 
            resources.ApplyResources(exitMenuItem, "exitMenuItem");
            exitMenuItem.Name = "exitMenuItem";
            exitMenuItem.Click += ExitApplication;
            exitMenuItem.MouseEnter += ExitMenuItemMouseEnter;
            exitMenuItem.MouseLeave += ExitMenuItemMouseLeave;
            // 
            // 編集EToolStripMenuItem
            // 
            resources.ApplyResources(編集EToolStripMenuItem, "編集EToolStripMenuItem");
            編集EToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            fromOpenMenuItem,
            toOpenMenuItem,
            toolStripSeparator11,
            fromPropertyMenuItem,
            toPropertyMenuItem,
            toolStripSeparator9,
            compareBaseMenuItem,
            toolStripSeparator8,
            fromToMenuItem,
            toFromMenuItem,
            toolStripSeparator2,
            keepMenuItem,
            deleteMenuItem});
            編集EToolStripMenuItem.Name = "編集EToolStripMenuItem";
            // 
            // fromOpenMenuItem
            // 
            resources.ApplyResources(fromOpenMenuItem, "fromOpenMenuItem");
            fromOpenMenuItem.Name = "fromOpenMenuItem";
            fromOpenMenuItem.Click += FromOpenMenuItem_Click;
            fromOpenMenuItem.MouseEnter += FromOpenMenuItem_MouseEnter;
            fromOpenMenuItem.MouseLeave += FromOpenMenuItem_MouseLeave;
            // 
            // toOpenMenuItem
            // 
            resources.ApplyResources(toOpenMenuItem, "toOpenMenuItem");
            toOpenMenuItem.Name = "toOpenMenuItem";
            toOpenMenuItem.Click += ToOpenMenuItem_Click;
            toOpenMenuItem.MouseEnter += ToOpenMenuItem_MouseEnter;
            toOpenMenuItem.MouseLeave += ToOpenMenuItem_MouseLeave;
            // 
            // toolStripSeparator11
            // 
            resources.ApplyResources(toolStripSeparator11, "toolStripSeparator11");
            toolStripSeparator11.Name = "toolStripSeparator11";
            // 
            // fromPropertyMenuItem
            // 
            resources.ApplyResources(fromPropertyMenuItem, "fromPropertyMenuItem");
            fromPropertyMenuItem.Name = "fromPropertyMenuItem";
            fromPropertyMenuItem.Click += FromPropertyMenuItem_Click;
            fromPropertyMenuItem.MouseEnter += FromPropertyMenuItem_MouseEnter;
            fromPropertyMenuItem.MouseLeave += FromPropertyMenuItem_MouseLeave;
            // 
            // toPropertyMenuItem
            // 
            resources.ApplyResources(toPropertyMenuItem, "toPropertyMenuItem");
            toPropertyMenuItem.Name = "toPropertyMenuItem";
            toPropertyMenuItem.Click += ToPropertyMenuItem_Click;
            toPropertyMenuItem.MouseEnter += ToPropertyMenuItem_MouseEnter;
            toPropertyMenuItem.MouseLeave += ToPropertyMenuItem_MouseLeave;
            // 
            // toolStripSeparator9
            // 
            resources.ApplyResources(toolStripSeparator9, "toolStripSeparator9");
            toolStripSeparator9.Name = "toolStripSeparator9";
            // 
            // compareBaseMenuItem
            // 
            resources.ApplyResources(compareBaseMenuItem, "compareBaseMenuItem");
            compareBaseMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            compareToolStripMenuItem});
            compareBaseMenuItem.Name = "compareBaseMenuItem";
            // 
            // compareToolStripMenuItem
            // 
            resources.ApplyResources(compareToolStripMenuItem, "compareToolStripMenuItem");
            compareToolStripMenuItem.Name = "compareToolStripMenuItem";
            compareToolStripMenuItem.Click += propCompareToolStripMenuItem_Click;
            compareToolStripMenuItem.MouseEnter += propCompareToolStripMenuItem_Enter;
            compareToolStripMenuItem.MouseLeave += propCompareToolStripMenuItem_Leave;
            // 
            // toolStripSeparator8
            // 
            resources.ApplyResources(toolStripSeparator8, "toolStripSeparator8");
            toolStripSeparator8.Name = "toolStripSeparator8";
            // 
            // fromToMenuItem
            // 
            resources.ApplyResources(fromToMenuItem, "fromToMenuItem");
            fromToMenuItem.Name = "fromToMenuItem";
            fromToMenuItem.Click += FromToMenuItem_Click;
            fromToMenuItem.MouseEnter += RightMenuItemMouseEnter;
            fromToMenuItem.MouseLeave += RightMenuItemMouseLeave;
            // 
            // toFromMenuItem
            // 
            resources.ApplyResources(toFromMenuItem, "toFromMenuItem");
            toFromMenuItem.Name = "toFromMenuItem";
            toFromMenuItem.Click += ToFromMenuItem_Click;
            toFromMenuItem.MouseEnter += LeftMenuItemMouseEnter;
            toFromMenuItem.MouseLeave += LeftMenuItemMouseLeave;
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");
            toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // keepMenuItem
            // 
            resources.ApplyResources(keepMenuItem, "keepMenuItem");
            keepMenuItem.Name = "keepMenuItem";
            keepMenuItem.Click += KeepMenuItem_Click;
            keepMenuItem.MouseEnter += KeepMenuItemMouseEnter;
            keepMenuItem.MouseLeave += KeepMenuItemMouseLeave;
            // 
            // deleteMenuItem
            // 
            resources.ApplyResources(deleteMenuItem, "deleteMenuItem");
            deleteMenuItem.Name = "deleteMenuItem";
            deleteMenuItem.Click += DeleteMenuItem_Click;
            deleteMenuItem.MouseEnter += DeleteMenuItemMouseEnter;
            deleteMenuItem.MouseLeave += DeleteMenuItemMouseLeave;
            // 
            // toolStripMenuItem1
            // 
            resources.ApplyResources(toolStripMenuItem1, "toolStripMenuItem1");
            toolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] {
            checkMenuItem,
            allCheckMenuItem,
            toolStripSeparator3,
            copyMenuItem});
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // checkMenuItem
            // 
            resources.ApplyResources(checkMenuItem, "checkMenuItem");
            checkMenuItem.Name = "checkMenuItem";
            checkMenuItem.Click += CheckMenuItem_Click;
            checkMenuItem.MouseEnter += CheckMenuItemMouseEnter;
            checkMenuItem.MouseLeave += CheckMenuItemMouseLeave;
            // 
            // allCheckMenuItem
            // 
            resources.ApplyResources(allCheckMenuItem, "allCheckMenuItem");
            allCheckMenuItem.Name = "allCheckMenuItem";
            allCheckMenuItem.Click += AllCheckMenuItem_Click;
            allCheckMenuItem.MouseEnter += AllCheckMenuItemMouseEnter;
            allCheckMenuItem.MouseLeave += AllCheckMenuItemMouseLeave;
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(toolStripSeparator3, "toolStripSeparator3");
            toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // copyMenuItem
            // 
            resources.ApplyResources(copyMenuItem, "copyMenuItem");
            copyMenuItem.Name = "copyMenuItem";
            copyMenuItem.Click += CopyMenuItem_Click;
            copyMenuItem.MouseEnter += CopyMenuItemMouseEnter;
            copyMenuItem.MouseLeave += CopyMenuItemMouseLeave;
            // 
            // SettingToolStripMenuItem
            // 
            resources.ApplyResources(SettingToolStripMenuItem, "SettingToolStripMenuItem");
            SettingToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            stop1stToolStripMenuItem,
            ignoreLess2ToolStripMenuItem,
            useRecycleBinToolStripMenuItem});
            SettingToolStripMenuItem.Name = "SettingToolStripMenuItem";
            // 
            // stop1stToolStripMenuItem
            // 
            resources.ApplyResources(stop1stToolStripMenuItem, "stop1stToolStripMenuItem");
            stop1stToolStripMenuItem.CheckOnClick = true;
            stop1stToolStripMenuItem.Name = "stop1stToolStripMenuItem";
            // 
            // ignoreLess2ToolStripMenuItem
            // 
            resources.ApplyResources(ignoreLess2ToolStripMenuItem, "ignoreLess2ToolStripMenuItem");
            ignoreLess2ToolStripMenuItem.Checked = true;
            ignoreLess2ToolStripMenuItem.CheckOnClick = true;
            ignoreLess2ToolStripMenuItem.CheckState = CheckState.Checked;
            ignoreLess2ToolStripMenuItem.Name = "ignoreLess2ToolStripMenuItem";
            // 
            // useRecycleBinToolStripMenuItem
            // 
            resources.ApplyResources(useRecycleBinToolStripMenuItem, "useRecycleBinToolStripMenuItem");
            useRecycleBinToolStripMenuItem.CheckOnClick = true;
            useRecycleBinToolStripMenuItem.Name = "useRecycleBinToolStripMenuItem";
            // 
            // ヘルプHToolStripMenuItem
            // 
            resources.ApplyResources(ヘルプHToolStripMenuItem, "ヘルプHToolStripMenuItem");
            ヘルプHToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            helpMenuItem,
            toolStripSeparator4,
            aboutMenuItem});
            ヘルプHToolStripMenuItem.Name = "ヘルプHToolStripMenuItem";
            // 
            // helpMenuItem
            // 
            resources.ApplyResources(helpMenuItem, "helpMenuItem");
            helpMenuItem.Name = "helpMenuItem";
            helpMenuItem.Click += HelpMenuItem_Click;
            helpMenuItem.MouseEnter += HelpMenuItemMouseEnter;
            helpMenuItem.MouseLeave += HelpMenuItemMouseLeave;
            // 
            // toolStripSeparator4
            // 
            resources.ApplyResources(toolStripSeparator4, "toolStripSeparator4");
            toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // aboutMenuItem
            // 
            resources.ApplyResources(aboutMenuItem, "aboutMenuItem");
            aboutMenuItem.Name = "aboutMenuItem";
            aboutMenuItem.Click += AboutMenuItem_Click;
            aboutMenuItem.MouseEnter += AboutMenuItemMouseEnter;
            aboutMenuItem.MouseLeave += AboutMenuItemMouseLeave;
            // 
            // statusStrip1
            // 
            resources.ApplyResources(statusStrip1, "statusStrip1");
            mainHelpProvider.SetHelpKeyword(statusStrip1, resources.GetString("statusStrip1.HelpKeyword"));
            mainHelpProvider.SetHelpNavigator(statusStrip1, (HelpNavigator)resources.GetObject("statusStrip1.HelpNavigator"));
            mainHelpProvider.SetHelpString(statusStrip1, resources.GetString("statusStrip1.HelpString"));
            statusStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            statusStrip1.Items.AddRange(new ToolStripItem[] {
            toolStripStatusLabel1,
            toolStripStatusLabel2});
            statusStrip1.Name = "statusStrip1";
            mainHelpProvider.SetShowHelp(statusStrip1, (bool)resources.GetObject("statusStrip1.ShowHelp"));
            // 
            // toolStripStatusLabel1
            // 
            resources.ApplyResources(toolStripStatusLabel1, "toolStripStatusLabel1");
            toolStripStatusLabel1.BorderSides = ToolStripStatusLabelBorderSides.Right;
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            // 
            // toolStripStatusLabel2
            // 
            resources.ApplyResources(toolStripStatusLabel2, "toolStripStatusLabel2");
            toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            // 
            // mainHelpProvider
            // 
            resources.ApplyResources(mainHelpProvider, "mainHelpProvider");
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(toolStripContainer1);
            this.Controls.Add(statusStrip1);
            this.Controls.Add(menuStrip1);
            mainHelpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            mainHelpProvider.SetHelpNavigator(this, (HelpNavigator)resources.GetObject("$this.HelpNavigator"));
            mainHelpProvider.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.MainMenuStrip = menuStrip1;
            this.Name = "MainForm";
            mainHelpProvider.SetShowHelp(this, (bool)resources.GetObject("$this.ShowHelp"));
            FormClosing += MainForm_FormClosing;
            FormClosed += MainForm_FormClosed;
            Load += OnLoadForm;
            Shown += MainForm_Shown;
            Resize += MainForm_Resize;
            toolStripContainer1.ContentPanel.ResumeLayout(false);
            toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            toolStripContainer1.TopToolStripPanel.PerformLayout();
            toolStripContainer1.ResumeLayout(false);
            toolStripContainer1.PerformLayout();
            mainTable.ResumeLayout(false);
            SettingGroup.ResumeLayout(false);
            flowLayoutPanelSettings.ResumeLayout(false);
            tableLayoutPanelUpDown.ResumeLayout(false);
            tableLayoutPanelAction.ResumeLayout(false);
            listContextMenuStrip.ResumeLayout(false);
            groupBoxSetting.ResumeLayout(false);
            groupBoxSetting.PerformLayout();
            flowLayoutPanelSource.ResumeLayout(false);
            flowLayoutPanelSource.PerformLayout();
            flowLayoutPanelTarget.ResumeLayout(false);
            flowLayoutPanelTarget.PerformLayout();
            tableLayoutPanelDetail.ResumeLayout(false);
            flowLayoutPanelCommands.ResumeLayout(false);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            toolStrip2.ResumeLayout(false);
            toolStrip2.PerformLayout();
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
