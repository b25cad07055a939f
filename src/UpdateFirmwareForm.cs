/*
 * Lists the devices in hashtableFindedDevice in a grid, refreshes their versions in parallel when
 * the form loads, and runs a firmware update, restart, factory default or hard factory default on
 * the rows the user ticks. hashtableFindedDevice must be set before Load, and FirmwareFile must be
 * picked before an update can start. Each action follows the same path: check that a row is
 * ticked, ask for confirmation, reset every Status cell, show a processing dialog on its own
 * thread, and queue one thread-pool work item per ticked device. The UI thread then waits on each
 * device's _doneEvent, writes a result per row, closes the dialog from another thread and shows a
 * summary. Rows are matched back to devices through the hidden UniqueDeviceName column.
 */
using System;
using System.Collections;
using System.Net;
using System.Threading;
using System.Windows.Forms;


namespace VallaLix
{
    public partial class UpdateFirmwareForm : Form
    {
        /// <summary>
        /// Values are Device objects and must be assigned before the form loads, because Load
        /// enumerates this table. The action handlers look entries up by the hidden
        /// UniqueDeviceName cell, which is filled from each device's MacAddress, so they expect the
        /// table to be keyed by that value.
        /// </summary>
        public Hashtable hashtableFindedDevice;
        /// <summary>
        /// Replaced by a new instance for each action, made on the thread that shows it: once closed,
        /// a dialog shown on another thread has lost its handle with that thread.
        /// </summary>
        public ProcessingForm frm = new ProcessingForm();

        /// <summary>
        /// Holds the full path picked in buttonSelectFirmware_Click. It stays null until then, and
        /// buttonUpdateFirmware_Click returns early while it is null or empty.
        /// </summary>
        public string FirmwareFile;

        public UpdateFirmwareForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it overwrites the designer texts with strings
            // looked up by key through VallaLixHelper.GetGlobalizeString. The columns are found by
            // the Name set in the designer, so changing a header text does not break these
            // lookups.
            setUI();
        }
        private void setUI()
        {
            this.Text = VallaLixHelper.GetGlobalizeString("0054");

            dataGridView1.Columns["Update"].HeaderText = VallaLixHelper.GetGlobalizeString("0055");
            dataGridView1.Columns["ModelName"].HeaderText = VallaLixHelper.GetGlobalizeString("0056");
            dataGridView1.Columns["IPAddress"].HeaderText = VallaLixHelper.GetGlobalizeString("0057");
            dataGridView1.Columns["AppVersion"].HeaderText = VallaLixHelper.GetGlobalizeString("0058");
            dataGridView1.Columns["KernelVersion"].HeaderText = VallaLixHelper.GetGlobalizeString("0059");
            dataGridView1.Columns["Status"].HeaderText = VallaLixHelper.GetGlobalizeString("0060");
            dataGridView1.Columns["UniqueDeviceName"].HeaderText = VallaLixHelper.GetGlobalizeString("0061");

            buttonSelectAll.Text = VallaLixHelper.GetGlobalizeString("0062");
            buttonUnselectAll.Text = VallaLixHelper.GetGlobalizeString("0063");
            buttonSelectFirmware.Text = VallaLixHelper.GetGlobalizeString("0064");
            buttonUpdateFirmware.Text = VallaLixHelper.GetGlobalizeString("0065");
            buttonRestartCamera.Text = VallaLixHelper.GetGlobalizeString("0066");
            buttonFactoryDefault.Text = VallaLixHelper.GetGlobalizeString("0067");
            buttonHardFactoryDefault.Text = VallaLixHelper.GetGlobalizeString("0068");
            buttonExit.Text = VallaLixHelper.GetGlobalizeString("0022");
            // buttonSelectFirmware_Click rebuilds this same prefix and appends the chosen file
            // name to it.
            labelFirmware.Text = VallaLixHelper.GetGlobalizeString("0069") + " : ";


        }

        private void UpdateFirmwareForm_Load(object sender, EventArgs e)
        {
            // The grid is filled here rather than in the constructor, so hashtableFindedDevice can
            // be assigned after construction. The call blocks the UI thread until every queried
            // device has signalled.
            GetIPCameraVersionInfo();
        }

        /// <summary>
        /// 取得IP Camera的目前韌體版本
        /// </summary>
        public void GetIPCameraVersionInfo()
        {

            // The array is sized for every device, but only devices that pass IsBoaAlive get an
            // event, packed from index 0. For example, with five devices of which two are alive,
            // slots 0 and 1 hold events and slots 2 to 4 stay null; the wait loop skips the null
            // slots.
            ManualResetEvent[] doneEvents = new ManualResetEvent[hashtableFindedDevice.Count];

            IDictionaryEnumerator myEnumerator = hashtableFindedDevice.GetEnumerator();

            int deviceCount = 0;
            while (myEnumerator.MoveNext())
            {
                Device device = (Device)myEnumerator.Value;

                // Only devices whose PresentationURL passes IsBoaAlive are queried. The others
                // still get a grid row below, showing whatever AppVersion and KernelVersion they
                // already hold.
                if (VallaLixHelper.IsBoaAlive(device.device.PresentationURL))
                {
                    doneEvents[deviceCount] = new ManualResetEvent(false);
                    // The Device keeps the event so its callback can signal it when done, and
                    // deviceCount is passed to the callback as its state argument.
                    device._doneEvent = doneEvents[deviceCount];
                    ThreadPool.QueueUserWorkItem(device.RefreshVersionInfoThreadPoolCallback, deviceCount);
                    deviceCount++;
                }

            }

            // Wait for all threads in pool to calculate.
            foreach (ManualResetEvent resetEvent in doneEvents)
            {
                if (resetEvent != null)
                {
                    // The wait has no timeout, so a callback that never sets its event leaves the
                    // UI thread waiting indefinitely.
                    resetEvent.WaitOne();
                }
            }


            // The rows are rebuilt from scratch. Reset rewinds the same enumerator for a second
            // pass, which starts only after every worker has finished writing its versions.
            dataGridView1.Rows.Clear();
            myEnumerator.Reset();
            while (myEnumerator.MoveNext())
            {
                Device device = (Device)myEnumerator.Value;
                dataGridView1.Rows.Add();
                // While AllowUserToAddRows is true, the blank new-row sits last at NewRowIndex, so
                // NewRowIndex - 1 is the row Rows.Add just inserted. For example, after three adds
                // the blank row is at index 3 and the latest device row at index 2.
                dataGridView1.Rows[dataGridView1.NewRowIndex - 1].Cells["ModelName"].Value = device.device.ModelName.Trim();
                dataGridView1.Rows[dataGridView1.NewRowIndex - 1].Cells["IPAddress"].Value = device.GetIPAddress();
                dataGridView1.Rows[dataGridView1.NewRowIndex - 1].Cells["AppVersion"].Value = device.AppVersion;
                dataGridView1.Rows[dataGridView1.NewRowIndex - 1].Cells["KernelVersion"].Value = device.KernelVersion;
                // The hidden column holds MacAddress, and the action handlers use it as the key
                // into hashtableFindedDevice to find each row's Device.
                dataGridView1.Rows[dataGridView1.NewRowIndex - 1].Cells["UniqueDeviceName"].Value = device.device.MacAddress;
                dataGridView1.Rows[dataGridView1.NewRowIndex - 1].Cells["Status"].Value = VallaLixHelper.GetGlobalizeString("0070");
            }
            // Turning the blank row off after filling leaves exactly one row per device, so the
            // select loops and action loops never meet an empty row.
            dataGridView1.AllowUserToAddRows = false;

        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is the Update checkbox column, and a RowIndex of -1 is the header. Because
            // both the grid and the column are read-only, the tick is toggled here in code instead
            // of by the grid.
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                // A cell that was never touched holds null, so the first click sets it to true;
                // after that the stored bool is flipped. Select All and Unselect All also store
                // bools, so the cast holds for them too.
                if (dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                {
                    dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                }
                else
                {
                    dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = !(bool)dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                }

            }
        }

        private void buttonSelectAll_Click(object sender, EventArgs e)
        {

            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // Stores a bool, the same type that the click handler and every action loop cast
                // the cell to.
                row.Cells["Update"].Value = true;
            }
        }

        private void buttonUnselectAll_Click(object sender, EventArgs e)
        {

            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                row.Cells["Update"].Value = false;
            }
        }

        /// <summary>
        /// 選擇即將要更新的韌體檔案位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSelectFirmware_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                FirmwareFile = openFileDialog.FileName;
                // The window title changes to show the full path, while the label shows only the
                // file name.
                this.Text = VallaLixHelper.GetGlobalizeString("0071") + "-" + openFileDialog.FileName;
                // Keeps the text after the last backslash. For example, C:\fw\cam.bin gives an
                // index of 5, plus 1 makes 6, which yields cam.bin. With no backslash, -1 + 1 = 0
                // keeps the whole name.
                labelFirmware.Text = VallaLixHelper.GetGlobalizeString("0069") + " : " + openFileDialog.FileName.Substring(openFileDialog.FileName.LastIndexOf(@"\") + 1);
            }

        }

        /// <summary>
        /// 檢查是否有選擇攝影機
        /// </summary>
        /// <returns></returns>
        private bool IsCameraSelected()
        {
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // A null cell means the row was never clicked and counts as unticked. The method
                // returns at the first ticked row it finds.
                if (row.Cells["Update"].Value != null)
                {
                    if ((bool)row.Cells["Update"].Value)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 顯示處理中訊息
        /// </summary>
        private void ShowProcessingMessage()
        {
            // A new ProcessingForm is made per call on the thread running this method, so its
            // handle belongs to that thread. ShowDialog then runs a modal loop on it until
            // HideProcessingMessage closes the form.
            frm = new ProcessingForm();
            // A form whose handle is not yet created reports InvokeRequired as false, so the new
            // form goes straight to ShowDialog.
            if (frm.InvokeRequired)
            {
                MethodInvoker method = new MethodInvoker(ShowProcessingMessage);
                frm.Invoke(method);
            }
            else
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// 關閉處理中訊息
        /// </summary>
        private void HideProcessingMessage()
        {
            // A quick action ends before the message is up: wait for it, or it would stay open.
            while (!frm.IsHandleCreated || !frm.Visible)
            {
                Thread.Sleep(10);
            }
            // This method runs on its own thread, so InvokeRequired is true and it reruns through
            // Invoke on the thread that owns frm. There, Close ends the ShowDialog loop, and the
            // wait above passes at once on that second run.
            if (frm.InvokeRequired)
            {
                MethodInvoker method = new MethodInvoker(HideProcessingMessage);
                frm.Invoke(method);
            }
            else
            {
                frm.Close();
            }
        }

        private void ShowMessageBoxSelectCameraFirst()
        {
            MessageBox.Show(VallaLixHelper.GetGlobalizeString("0072"));
        }

        private void ShowMessageBoxCheckStatusColumn()
        {
            MessageBox.Show(VallaLixHelper.GetGlobalizeString("0073"));
        }

        /// <summary>
        /// 每操作一次即將狀態全部歸零
        /// </summary>
        public void ResetStatus()
        {
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // The literal "NA" is not localized. Rows that were not ticked keep it after the
                // action, so only ticked rows show a result.
                row.Cells["Status"].Value = "NA";
            }
        }

        /// <summary>
        /// 更新韌體
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonUpdateFirmware_Click(object sender, EventArgs e)
        {
            // Checks run in order: a ticked row, then a firmware file, then the Yes/No
            // confirmation. Any failure returns before statuses change or any work is queued.
            if (!IsCameraSelected())
            {
                ShowMessageBoxSelectCameraFirst();
                return;
            }


            if (FirmwareFile == null || FirmwareFile == "")
            {
                MessageBox.Show(VallaLixHelper.GetGlobalizeString("0074"));
                return;
            }


            if (MessageBox.Show(VallaLixHelper.GetGlobalizeString("0075") + Environment.NewLine + VallaLixHelper.GetGlobalizeString("0076") + "?", VallaLixHelper.GetGlobalizeString("0077"), MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            ResetStatus();

            //顯示處理中訊息
            Thread threadShowProcessing = new Thread(ShowProcessingMessage);
            // The dialog needs its own thread because this handler goes on to block the UI thread
            // in WaitOne. A modal dialog shown here would hold the handler until it was closed.
            threadShowProcessing.Start();

            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.Cells["Update"].Value != null)
                {
                    if ((bool)row.Cells["Update"].Value)
                    {
                        // The device is found through the hidden MacAddress cell. It gets a fresh
                        // unsignalled event for each action, because an event left set by an
                        // earlier action would let the wait below pass at once.
                        Device device = (Device)hashtableFindedDevice[row.Cells["UniqueDeviceName"].Value];
                        device._doneEvent = new ManualResetEvent(false);
                        // The callback receives the firmware path as its state argument and has to
                        // set _doneEvent, which the next loop waits on.
                        ThreadPool.QueueUserWorkItem(device.UpdateFirmwareThreadPoolCallback, FirmwareFile);

                    }
                }
            }

            // Wait for all threads in pool to calculate.
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.Cells["Update"].Value != null)
                {
                    if ((bool)row.Cells["Update"].Value)
                    {
                        Device device = (Device)hashtableFindedDevice[row.Cells["UniqueDeviceName"].Value];
                        // All work items are queued before the first wait, so the total wait
                        // roughly matches the slowest device. The ticks cannot change in the
                        // meantime because the UI thread is blocked here, so all three loops see
                        // the same rows.
                        device._doneEvent.WaitOne();
                    }
                }
            }





            // Starts true and is cleared by any ticked device whose IsUpdateFirmwareOK is false.
            // Every ticked row gets either a failure status or a success status.
            bool allSuccessed = true;
            // 檢查是否有任何設定失敗的攝影機
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.Cells["Update"].Value != null)
                {
                    if ((bool)row.Cells["Update"].Value)
                    {
                        Device device = (Device)hashtableFindedDevice[row.Cells["UniqueDeviceName"].Value];
                        if (!device.IsUpdateFirmwareOK)
                        {
                            allSuccessed = false;
                            row.Cells["Status"].Value = VallaLixHelper.GetGlobalizeString("0078");
                        }
                        else
                        {
                            row.Cells["Status"].Value = VallaLixHelper.GetGlobalizeString("0079");
                        }
                    }

                }
            }


            //關閉處理中訊息
            Thread threadHideProcessing = new Thread(HideProcessingMessage);
            // HideProcessingMessage may sleep until the dialog is visible, so it runs on its own
            // thread instead of holding up this handler. Focus brings this form forward before the
            // summary box appears.
            threadHideProcessing.Start();
            this.Focus();

            if (allSuccessed)
            {
                MessageBox.Show(VallaLixHelper.GetGlobalizeString("0080"));
            }
            else
            {
                ShowMessageBoxCheckStatusColumn();
            }
        }

        /// <summary>
        /// The handler is empty. The form is closed by the DialogResult set on this button in the
        /// designer, which ends a ShowDialog call on the form.
        /// </summary>
        private void buttonExit_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 重新啟動Camera
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonRestartCamera_Click(object sender, EventArgs e)
        {
            if (!IsCameraSelected())
            {
                ShowMessageBoxSelectCameraFirst();
                return;
            }

            // Same flow as buttonUpdateFirmware_Click but without the firmware-file check. The
            // work item gets null as its state, and success is read from IsRestartCameraOK.
            if (MessageBox.Show(VallaLixHelper.GetGlobalizeString("0081") + Environment.NewLine + VallaLixHelper.GetGlobalizeString("0076") + "?", VallaLixHelper.GetGlobalizeString("0077"), MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            ResetStatus();

            //顯示處理中訊息
            Thread threadShowProcessing = new Thread(ShowProcessingMessage);
            threadShowProcessing.Start();

            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.Cells["Update"].Value != null)
                {
                    if ((bool)row.Cells["Update"].Value)
                    {
                        Device device = (Device)hashtableFindedDevice[row.Cells["UniqueDeviceName"].Value];
                        device._doneEvent = new ManualResetEvent(false);
                        ThreadPool.QueueUserWorkItem(device.RestartCameraThreadPoolCallback, null);

                    }
                }
            }

            // Wait for all threads in pool to calculate.
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.Cells["Update"].Value != null)
                {
                    if ((bool)row.Cells["Update"].Value)
                    {
                        Device device = (Device)hashtableFindedDevice[row.Cells["UniqueDeviceName"].Value];
                        device._doneEvent.WaitOne();
                    }
                }
            }

            bool allSuccessed = true;
            // 檢查是否有任何設定失敗的攝影機
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.Cells["Update"].Value != null)
                {
                    if ((bool)row.Cells["Update"].Value)
                    {
                        Device device = (Device)hashtableFindedDevice[row.Cells["UniqueDeviceName"].Value];
                        if (!device.IsRestartCameraOK)
                        {
                            allSuccessed = false;
                            row.Cells["Status"].Value = VallaLixHelper.GetGlobalizeString("0082");
                        }
                        else
                        {
                            row.Cells["Status"].Value = VallaLixHelper.GetGlobalizeString("0083");
                        }
                    }

                }
            }

            //關閉處理中訊息
            Thread threadHideProcessing = new Thread(HideProcessingMessage);
            threadHideProcessing.Start();
            this.Focus();

            if (allSuccessed)
            {
                MessageBox.Show(VallaLixHelper.GetGlobalizeString("0084"));
            }
            else
            {
                ShowMessageBoxCheckStatusColumn();
            }

        }

        /// <summary>
        /// 出廠值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonFactoryDefault_Click(object sender, EventArgs e)
        {
            if (!IsCameraSelected())
            {
                ShowMessageBoxSelectCameraFirst();
                return;
            }


            if (MessageBox.Show(VallaLixHelper.GetGlobalizeString("0085") + Environment.NewLine + VallaLixHelper.GetGlobalizeString("0086") + Environment.NewLine + VallaLixHelper.GetGlobalizeString("0076") + "?", VallaLixHelper.GetGlobalizeString("0077"), MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            ResetStatus();
            //顯示處理中訊息
            Thread threadShowProcessing = new Thread(ShowProcessingMessage);
            threadShowProcessing.Start();

            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.Cells["Update"].Value != null)
                {
                    if ((bool)row.Cells["Update"].Value)
                    {
                        Device device = (Device)hashtableFindedDevice[row.Cells["UniqueDeviceName"].Value];
                        device._doneEvent = new ManualResetEvent(false);
                        // Same flow as the other actions. The work item gets null as its state,
                        // and success is read from IsFactoryDefaultOK.
                        ThreadPool.QueueUserWorkItem(device.ResetFactoryDefaultThreadPoolCallback, null);

                    }
                }
            }

            // Wait for all threads in pool to calculate.
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.Cells["Update"].Value != null)
                {
                    if ((bool)row.Cells["Update"].Value)
                    {
                        Device device = (Device)hashtableFindedDevice[row.Cells["UniqueDeviceName"].Value];
                        device._doneEvent.WaitOne();
                    }
                }
            }

            bool allSuccessed = true;
            // 檢查是否有任何設定失敗的攝影機
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.Cells["Update"].Value != null)
                {
                    if ((bool)row.Cells["Update"].Value)
                    {
                        Device device = (Device)hashtableFindedDevice[row.Cells["UniqueDeviceName"].Value];
                        if (!device.IsFactoryDefaultOK)
                        {
                            allSuccessed = false;
                            row.Cells["Status"].Value = VallaLixHelper.GetGlobalizeString("0087");
                        }
                        else
                        {
                            row.Cells["Status"].Value = VallaLixHelper.GetGlobalizeString("0088");
                        }
                    }

                }
            }

            //關閉處理中訊息
            Thread threadHideProcessing = new Thread(HideProcessingMessage);
            threadHideProcessing.Start();
            this.Focus();

            if (allSuccessed)
            {
                MessageBox.Show(VallaLixHelper.GetGlobalizeString("0089"));
            }
            else
            {
                ShowMessageBoxCheckStatusColumn();
            }

        }

        /// <summary>
        /// 完全出廠值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonHardFactoryDefault_Click(object sender, EventArgs e)
        {
            if (!IsCameraSelected())
            {
                ShowMessageBoxSelectCameraFirst();
                return;
            }

            if (MessageBox.Show(VallaLixHelper.GetGlobalizeString("0090") + Environment.NewLine + VallaLixHelper.GetGlobalizeString("0091") + Environment.NewLine + VallaLixHelper.GetGlobalizeString("0076") + "?", VallaLixHelper.GetGlobalizeString("0077"), MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            ResetStatus();
            //顯示處理中訊息
            Thread threadShowProcessing = new Thread(ShowProcessingMessage);
            threadShowProcessing.Start();

            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.Cells["Update"].Value != null)
                {
                    if ((bool)row.Cells["Update"].Value)
                    {
                        Device device = (Device)hashtableFindedDevice[row.Cells["UniqueDeviceName"].Value];
                        device._doneEvent = new ManualResetEvent(false);
                        // Success is read from IsHardFactoryDefaultOK. The status and summary text
                        // use the same keys as the factory-default handler, so the two results
                        // look alike in the grid.
                        ThreadPool.QueueUserWorkItem(device.ResetHardFactoryDefaultThreadPoolCallback, null);

                    }
                }
            }

            // Wait for all threads in pool to calculate.
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.Cells["Update"].Value != null)
                {
                    if ((bool)row.Cells["Update"].Value)
                    {
                        Device device = (Device)hashtableFindedDevice[row.Cells["UniqueDeviceName"].Value];
                        device._doneEvent.WaitOne();
                    }
                }
            }

            bool allSuccessed = true;
            // 檢查是否有任何設定失敗的攝影機
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.Cells["Update"].Value != null)
                {
                    if ((bool)row.Cells["Update"].Value)
                    {
                        Device device = (Device)hashtableFindedDevice[row.Cells["UniqueDeviceName"].Value];
                        if (!device.IsHardFactoryDefaultOK)
                        {
                            allSuccessed = false;
                            row.Cells["Status"].Value = VallaLixHelper.GetGlobalizeString("0087");
                        }
                        else
                        {
                            row.Cells["Status"].Value = VallaLixHelper.GetGlobalizeString("0088");
                        }
                    }

                }
            }

            //關閉處理中訊息
            Thread threadHideProcessing = new Thread(HideProcessingMessage);
            threadHideProcessing.Start();
            this.Focus();

            if (allSuccessed)
            {
                MessageBox.Show(VallaLixHelper.GetGlobalizeString("0089"));
            }
            else
            {
                ShowMessageBoxCheckStatusColumn();
            }
        }

    }
}
