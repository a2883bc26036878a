using System;
using System.Drawing;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using Jigfdt.Fdt100;
using GALRENEX;

namespace PELVITO
{
    /// <summary>
    /// Diagnosis screen: hosts the diagnosis tree. Opened from the "Diagnosis" menu it shows the
    /// overview; opened from the "Simulation" menu it shows the simulation with its check boxes
    /// and the buttons that commit or discard them.
    /// </summary>
    public sealed class Diagnosis : UserControl, IDtmActiveXControl, IResource
    {
        #region Constants
        /// <summary>Function call of the menu that opens the simulation.</summary>
        private const string MENU_SIMULATION = "Simulation";
        /// <summary>
        /// The diagnosis configuration, shipped as data/DiagnosisConfig.xml. The tree looks for it
        /// in the help file's directory. DiagConstants.XMLFILENAME names the file after the device
        /// model; the file is shipped under this name instead.
        /// </summary>
        private const string CONFIG_FILE_NAME = "DiagnosisConfig.xml";
        /// <summary>Reads the conditions the device reports.</summary>
        private const string SEQ_READ_DIAG_INFO = "READ_DIAG_INFO";
        #endregion

        #region Member Variables
        private IFDTManagerCallback objFDTManagerRef;
        private IAlwaysView objAlwaysView;
        private IAppletItemManager objAppletItemManager;
        private DiagnosisTree objDiagnosisTree;
        #endregion

        #region Constructor
        /// <summary>
        /// The frame sizes its window to the control before Init. The minimum keeps the docked
        /// tree at its own minimum of 546 by 288 below the simulation buttons; smaller, its
        /// Resize handler and the docking would size it back and forth.
        /// </summary>
        public Diagnosis()
        {
            Size = new Size(546, 320);
            MinimumSize = Size;
        }
        #endregion

        #region IDtmActiveXControl
        /// <summary>
        /// Creates the tree, registers it (so SetAppletItemManagRef runs before Initialize),
        /// loads the configuration, starts the 10 s refresh and reads the device's conditions.
        /// </summary>
        bool IDtmActiveXControl.Init(string invokeId, string functionCall, IDtm dtm)
        {
            objFDTManagerRef = dtm as IFDTManagerCallback;
            if (objFDTManagerRef == null)
            {
                return false;
            }
            objAlwaysView = (IAlwaysView)objFDTManagerRef.FetchStartAlwaysView();
            objAppletItemManager = objFDTManagerRef.FetchAppletItemmanager();

            DiagnosisControlType controlType = functionCall == MENU_SIMULATION ? DiagnosisControlType.OverviewSimulation : DiagnosisControlType.Overview;

            // Added before the buttons so it fills what they leave; this control is its Parent
            // and so its IResource.
            objDiagnosisTree = new DiagnosisTree();
            objDiagnosisTree.Dock = DockStyle.Fill;
            Controls.Add(objDiagnosisTree);
            if (controlType == DiagnosisControlType.OverviewSimulation)
            {
                AddButtons();
            }

            if (objAppletItemManager.fncRegisterView(objDiagnosisTree) != GeneralCodes.OK)
            {
                return false;
            }
            objDiagnosisTree.ConfigFileName = CONFIG_FILE_NAME;
            objDiagnosisTree.Initialize(objAlwaysView, controlType);
            objDiagnosisTree.EnableTimer(true);
            objAlwaysView.StartSequence(SEQ_READ_DIAG_INFO, false);
            return true;
        }

        /// <summary>Stops the timer, clears the tree and unregisters it.</summary>
        bool IDtmActiveXControl.PrepareToRelease()
        {
            if (objDiagnosisTree != null)
            {
                objDiagnosisTree.CleanUp();
                objDiagnosisTree.ClearNodes();
                ((IRegUnregister)objDiagnosisTree).UnRegister();
                objAppletItemManager.fncUnRegisterView(objDiagnosisTree);
            }
            return true;
        }
        #endregion

        #region Simulation Buttons
        /// <summary>
        /// Commit writes the check states to the enable items and the device, discard restores
        /// them.
        /// </summary>
        private void AddButtons()
        {
            Panel pnlButtons = new Panel();
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Height = 32;

            Button btnCommit = new Button();
            btnCommit.Name = "btnCommit";
            btnCommit.Text = objAlwaysView.LoadResString("DTGBUTTONCONTROL_APPLY");
            btnCommit.Location = new Point(6, 4);
            btnCommit.Click += delegate
            {
                ((IRegUnregister)objDiagnosisTree).CommitParameterChange();
                objAlwaysView.StartSequence(Constants.SEQ_WRITE_DIAGNOSIS_SIMULATION, false);
            };

            Button btnDiscard = new Button();
            btnDiscard.Name = "btnDiscard";
            btnDiscard.Text = objAlwaysView.LoadResString("DTGBUTTONCONTROL_CANCEL");
            btnDiscard.Location = new Point(90, 4);
            btnDiscard.Click += delegate { ((IRegUnregister)objDiagnosisTree).DiscardParameterChange(); };

            pnlButtons.Controls.Add(btnCommit);
            pnlButtons.Controls.Add(btnDiscard);
            Controls.Add(pnlButtons);
        }
        #endregion

        #region IResource
        // The tree asks its parent for resources; they come from the start-always view.

        string IResource.GetTextFromResource(string ResourceId)
        {
            return ((IResource)objAlwaysView).GetTextFromResource(ResourceId);
        }

        Icon IResource.GetIconFromResource(string ResourceId)
        {
            return ((IResource)objAlwaysView).GetIconFromResource(ResourceId);
        }

        Image IResource.GetImageFromResource(string ResourceId)
        {
            return ((IResource)objAlwaysView).GetImageFromResource(ResourceId);
        }

        bool IResource.IsLaunchedfromMDI
        {
            set
            {
                ((IResource)objAlwaysView).IsLaunchedfromMDI = value;
            }
        }

        void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
        {
            ((IResource)objAlwaysView).PerformAuditTrailVariableEvent(ParameterName, ChangedFrom, ChangedTo);
        }

        void IResource.UpdateParameterDataState(string ObjectName, DataState ParameterState)
        {
            ((IResource)objAlwaysView).UpdateParameterDataState(ObjectName, ParameterState);
        }

        void IResource.IsLaunchedFromEasySetUp()
        {
            ((IResource)objAlwaysView).IsLaunchedFromEasySetUp();
        }

        void IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
        {
            ((IResource)objAlwaysView).NextClickedinEasySetup(ref NextControlIndex, ref IsLastControl, ref IsError);
        }
        #endregion
    }
}
