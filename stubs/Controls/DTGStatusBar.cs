// Stand-in for the maker's framework library control DTGStatusBar (not to be had): a status strip
// showing the connection state, the data source, the device's diagnosis status, the user role and
// a progress bar. It shows what its properties are set to.
using System.Drawing;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    public class DTGStatusBar : UserControl
    {
        private readonly ToolStripStatusLabel connection = new ToolStripStatusLabel { Name = "StatusConnection" };
        private readonly ToolStripStatusLabel source = new ToolStripStatusLabel { Name = "StatusDataSource" };
        private readonly ToolStripStatusLabel diagnosis = new ToolStripStatusLabel { Name = "StatusDiagnosis" };
        private readonly ToolStripStatusLabel role = new ToolStripStatusLabel { Name = "StatusUserRole" };
        private readonly ToolStripStatusLabel busy = new ToolStripStatusLabel { Name = "StatusCommunication" };
        private readonly ToolStripProgressBar progress = new ToolStripProgressBar { Name = "StatusProgress" };
        private ConnectionState connectionState = ConnectionState.NonPlugged;
        private DataSource dataSource = DataSource.Temporary;
        private DeviceDiagnosisStatus diagnosisStatus = DeviceDiagnosisStatus.EVENTSTATUSINVALID;
        private bool communicationInProgress;
        private string userRole = string.Empty;

        public DTGStatusBar()
        {
            var strip = new StatusStrip { Name = "StatusStrip", Dock = DockStyle.Fill, SizingGrip = false };
            strip.Items.AddRange(new ToolStripItem[] { connection, source, diagnosis, role, busy, progress });
            Controls.Add(strip);
            Size = new Size(600, 24);
            ShowState();
        }

        private void ShowState()
        {
            connection.Text = connectionState == ConnectionState.Plugged ? "Connected" : "Disconnected";
            source.Text = "Data source: " + SourceText(dataSource);
            diagnosis.Text = "Diagnosis: " + DiagnosisText(diagnosisStatus);
            role.Text = string.IsNullOrEmpty(userRole) ? string.Empty : "User role: " + userRole;
            busy.Text = communicationInProgress ? "Communicating..." : string.Empty;
        }

        private static string SourceText(DataSource value)
        {
            switch (value)
            {
                case DataSource.DEVICE:
                    return "Device";
                case DataSource.DATABASE:
                    return "Database";
                default:
                    return "Temporary";
            }
        }

        private static string DiagnosisText(DeviceDiagnosisStatus value)
        {
            switch (value)
            {
                case DeviceDiagnosisStatus.OK:
                    return "OK";
                case DeviceDiagnosisStatus.Failure:
                    return "Failure";
                case DeviceDiagnosisStatus.FunctionCheck:
                    return "Function check";
                case DeviceDiagnosisStatus.OutOfSpecification:
                    return "Out of specification";
                case DeviceDiagnosisStatus.MaintenanceRequest:
                    return "Maintenance required";
                default:
                    return "Unknown";
            }
        }

        public ConnectionState ConnectionState
        {
            get { return connectionState; }
            set { connectionState = value; ShowState(); }
        }

        public DataSource DataSetSource
        {
            get { return dataSource; }
            set { dataSource = value; ShowState(); }
        }

        public DeviceDiagnosisStatus DeviceDiagnosisStatus
        {
            get { return diagnosisStatus; }
            set { diagnosisStatus = value; ShowState(); }
        }

        public string UserRole
        {
            get { return userRole; }
            set { userRole = value ?? string.Empty; ShowState(); }
        }

        public bool CommunicationInProgress
        {
            get { return communicationInProgress; }
            set { communicationInProgress = value; ShowState(); }
        }

        public bool CommunicationActive { get; set; }

        public bool ChangeDirectOnDevice { get; set; }

        public bool CustomSequenceRegiser { get; set; }

        public bool DirectMode { get; set; }

        public InstanceDataSet InstanceDataSet { get; set; }

        public bool IsCommunicationSet { get; set; }

        public string[] SequenceObjects { get; set; }

        public int ProgressBarMinimum
        {
            get { return progress.Minimum; }
            set
            {
                progress.Minimum = value;
                progress.Value = Clamp(progress.Value);
            }
        }

        public int ProgressBarMaximum
        {
            get { return progress.Maximum; }
            set
            {
                progress.Maximum = value;
                progress.Value = Clamp(progress.Value);
            }
        }

        /// <summary>The progress; a value outside minimum and maximum is shown at the nearer end.</summary>
        public int ProgressBarValue
        {
            get { return progress.Value; }
            set { progress.Value = Clamp(value); }
        }

        private int Clamp(int value)
        {
            return System.Math.Max(progress.Minimum, System.Math.Min(progress.Maximum, value));
        }
    }
}
