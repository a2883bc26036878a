using DRAVEVIO.DTM500.Library;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace GALRENEX
{
    public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable, IUploadDownloadHandlingByDriver
    {
        private void AddRecordstoIdentifyUploadDownoadSequence()
        {
            var objSequence = objAppletItemManager.GetISequenceInstance;
            var identifyUploadList = new List<string>();
            List<string> arrSeqRecordList;

            identifyUploadList = new List<string>();
            identifyUploadList.Add("HART_CMD_20R_22W");
            objSequence.GetAllRecordsOfSequence("IDENTIFY_UPLOAD", out arrSeqRecordList);
            if (!arrSeqRecordList.Contains("HART_CMD_20R_22W"))
            {
                objSequence.AddRecordsToSequence("IDENTIFY_UPLOAD", identifyUploadList, SequenceType.eSequenceTypeUpload);
                objSequence.AddRecordsToSequence("IDENTIFY_DOWNLOAD", identifyUploadList, SequenceType.eSequenceTypeDownload);
            }
        }


        private GeneralCodes SetMenuState(MenuState menuState, string controlItem)
        {
            double curVal = 0;
            double iVal = 0;

            var item = this.objDtgItems.GetItemCurrentValue(controlItem);
            if (item != null)
            {
                curVal = Convert.ToDouble(item, CultureInfo.CurrentCulture);
            }

            var menuStateField = (int)curVal;
            
            if (menuStateField == (int)menuState)
            {
                return (GeneralCodes)0;
            }
            
            if (menuStateField == 0)
            {
                return objDtgItems.PutItemValue(controlItem, (int)menuState);
            }
            
            var fWrite = (menuStateField & 2L) != 0;
            iVal = curVal;

            switch (menuState)
            {
            case MenuState.eReadWriteEnable:
                if (!fWrite)
                {
                    iVal = menuStateField | 2L;
                }

                break;

            case MenuState.eReadOnlyEnable:
                if (fWrite)
                {
                    iVal = menuStateField & ~2L;
                }

                break;
            }

            return menuStateField != iVal ? objDtgItems.PutItemValue(controlItem, iVal) : (GeneralCodes)0;
        }
    }

}
