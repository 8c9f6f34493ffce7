/*
 * Reflection helpers that let the tests build FrmMain without its start dialog and reach its
 * private fields and handlers. NewMainForm repeats the load steps in a set order: app folder,
 * constant lists, palette manager, new data from FrmStart, edit format, colour detection, backup
 * bytes and initializeSetting. A shown form has its Load and FormClosing handlers detached before
 * Show. ClickHeader, PressKeys and Answering stand in for the mouse, the keyboard and a user
 * answering message boxes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LADataEditor;
using Xunit;

namespace LADataEditor.Tests
{
    // Sets FrmMain up as FrmMain_Load does it after the start dialog, and drives its handlers.
    internal static class MainFormDriver
    {
        /// <summary>
        /// These flags find private and protected instance members only, not public or static ones.
        /// </summary>
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        public static object Field(object obj, string name) => obj.GetType().GetField(name, Private).GetValue(obj);

        public static void SetField(object obj, string name, object value) => obj.GetType().GetField(name, Private).SetValue(obj, value);

        public static SettingDataFile SettingData(FrmMain main) => (SettingDataFile)Field(main, "settingData");

        public static Mode2ItemType2 Group(FrmMain main, int index) => (Mode2ItemType2)SettingData(main).Mode2Data.DataList[index];

        public static DataGridView Grid(FrmMain main) => (DataGridView)Field(main, "dataGridPattern");

        /// <summary>
        /// The overload is matched by the runtime types of args, so no argument passed here may be
        /// null.
        /// </summary>
        public static object Call(FrmMain main, string name, params object[] args) =>
            typeof(FrmMain).GetMethod(name, Private, null, Type.GetTypeArray(args), null).Invoke(main, args);

        // new data of the given smart-mode type; shown on its Smart mode tab when asked, without the start dialog
        public static FrmMain NewMainForm(byte mode2Type = 1, bool shown = false)
        {
            var main = new FrmMain();
            SetField(main, "appFolderPath", AppDomain.CurrentDomain.BaseDirectory);
            ConstantList.CreateList();
            // A failed palette load ends the test here, before any of the steps that follow.
            Assert.True(((Result)Call(main, "initializeColorPaletteManager")).IsSuccess);
            var start = new FrmStart();
            start.createNewData();
            start.GetSettingData.Mode2Data.Mode2Type = mode2Type;
            start.GetSettingData.Mode2Data.DataList = new ObservableCollection<Mode2ItemBase>();
            SetField(main, "settingData", start.GetSettingData);
            Call(main, "setEditDataFormat");
            Call(main, "detectColorInformation");
            // backupData is the saved form of the new data, the state later compared to find
            // unsaved edits.
            SetField(main, "backupData", start.GetSettingData.CreateSaveData());
            Call(main, "initializeSetting");
            if (shown)
            {
                // Detaching FrmMain_Load keeps Show from running the start dialog. Detaching
                // FrmMain_FormClosing lets Dispose close the form without the form's closing
                // handler.
                main.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), main, "FrmMain_Load");
                main.FormClosing -= (FormClosingEventHandler)Delegate.CreateDelegate(typeof(FormClosingEventHandler), main, "FrmMain_FormClosing");
                main.Show();
                ((TabControl)Field(main, "tabControlModeSetting")).SelectedIndex = 2;
                // DoEvents lets the form and its Smart mode tab, index 2, handle their pending
                // messages before the test clicks.
                Application.DoEvents();
            }
            return main;
        }

        // a left click on a grid's column header, as the mouse gives it
        public static void ClickHeader(DataGridView grid, int column)
        {
            // Row -1 gives the header cell's rectangle, and the click lands at its centre.
            var cell = grid.GetCellDisplayRectangle(column, -1, false);
            var args = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            // OnMouseDown and OnMouseUp are protected, so they are invoked through reflection on
            // Control; the call still reaches the grid's own overrides.
            typeof(Control).GetMethod("OnMouseDown", Private).Invoke(grid, new object[] { args });
            typeof(Control).GetMethod("OnMouseUp", Private).Invoke(grid, new object[] { args });
        }

        // runs a job while a timer answers OK to each box it shows; gives the boxes' captions
        public static List<string> Answering(FrmMain main, Action job)
        {
            var captions = new List<string>();
            // A Forms timer ticks on the UI thread only while job pumps messages, as a modal box
            // does. Every 200 ms it records the caption of each visible form other than main and
            // sets its DialogResult to OK, which closes a modal box.
            var answer = new Timer { Interval = 200 };
            answer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != main && f.Visible).ToList())
                {
                    captions.Add(box.Text);
                    box.DialogResult = DialogResult.OK;
                }
            };
            answer.Start();
            job();
            // Stopping after job keeps boxes shown later in the test from being answered.
            answer.Stop();
            return captions;
        }

        public static void PressKeys(FrmMain main, DataGridView grid, Keys keys) =>
            Call(main, "gridKeyDown", grid, new KeyEventArgs(keys));
    }
}
