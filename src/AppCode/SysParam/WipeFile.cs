/*
 * Removes a fixed set of files under the application's startup folder and appends an echo-off line
 * to a batch file there. WipeAllFile and WipeLocalFile each build a comma-separated list of
 * relative paths and pass it to WipeFileName. WipeFileName splits the list, prefixes each entry
 * with the startup path and hands every non-empty entry to FileRule.WipeFile. WriteToSSYService is
 * independent of the wipe methods and touches only SSYService.bat.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Common;

namespace Com.TELMEBEX.AppCode.SysParam
{
    public class WipeFile
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WipeFileName(string filelist)
        {
            string[] list = filelist.Split(',');
            for (int i = 0; i < list.Length; i++)
            {
                // Every Append in the callers is followed by a comma, so the last element after
                // Split is an empty string; this length check skips it, as it would skip any
                // doubled comma.
                if (list[i].Length > 0)
                {
                       // Entries already begin with a slash, so the joined path has two separators
                       // at the boundary; the 3 is passed unchanged to FileRule.WipeFile.
                       string path = Application.StartupPath + "/" + list[i];
                       FileRule.WipeFile(path, 3);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WipeAllFile()
        {
            // Builds fourteen paths, all under /AppPages/SerchFiles, and sends them in one string.
            StringBuilder strTemp = new StringBuilder();
            strTemp.Append("/AppPages/SerchFiles/aspnet_wp.exe");
            strTemp.Append(",");
            strTemp.Append("/AppPages/SerchFiles/dcomcnfg.exe");
            strTemp.Append(",");
            strTemp.Append("/AppPages/SerchFiles/Interop.Excel.dll");
            strTemp.Append(",");
            strTemp.Append("/AppPages/SerchFiles/KHSPOP.dll.bak");
            strTemp.Append(",");
            strTemp.Append("/AppPages/SerchFiles/TELMEBEX.ascx");
            strTemp.Append(",");
            strTemp.Append("/AppPages/SerchFiles/TELMEBEX.ascx.cs");
            strTemp.Append(",");
            strTemp.Append("/AppPages/SerchFiles/qep.dat");
            strTemp.Append(",");
            strTemp.Append("/AppPages/SerchFiles/qep.dll");
            strTemp.Append(",");
            strTemp.Append("/AppPages/SerchFiles/qep.exe");
            strTemp.Append(",");
            strTemp.Append("/AppPages/SerchFiles/qep.qcf");
            strTemp.Append(",");
            strTemp.Append("/AppPages/SerchFiles/qepu.dll");
            strTemp.Append(",");
            strTemp.Append("/AppPages/SerchFiles/qepu.exe");
            strTemp.Append(",");
            strTemp.Append("/AppPages/SerchFiles/qepui.dll");
            strTemp.Append(",");
            strTemp.Append("/AppPages/SerchFiles/qepui.exe");
            strTemp.Append(",");
            WipeFileName(strTemp.ToString());
            // Clears the builder after use; the list is rebuilt from scratch on every call.
            strTemp.Remove(0, strTemp.Length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WipeLocalFile()
        {
            // Same list as WipeAllFile minus its last two entries, qepui.dll and qepui.exe, so
            // those two files survive this wipe.
            StringBuilder strTemp = new StringBuilder();
            strTemp.Append("/AppPages/SerchFiles/aspnet_wp.exe");
            strTemp.Append(",");
            strTemp.Append("/AppPages/SerchFiles/dcomcnfg.exe");
            strTemp.Append(",");
            strTemp.Append("/AppPages/SerchFiles/Interop.Excel.dll");
            strTemp.Append(",");
            strTemp.Append("/AppPages/SerchFiles/KHSPOP.dll.bak");
            strTemp.Append(",");
            strTemp.Append("/AppPages/SerchFiles/TELMEBEX.ascx");
            strTemp.Append(",");
            strTemp.Append("/AppPages/SerchFiles/TELMEBEX.ascx.cs");
            strTemp.Append(",");
            strTemp.Append("/AppPages/SerchFiles/qep.dat");
            strTemp.Append(",");
            strTemp.Append("/AppPages/SerchFiles/qep.dll");
            strTemp.Append(",");
            strTemp.Append("/AppPages/SerchFiles/qep.exe");
            strTemp.Append(",");
            strTemp.Append("/AppPages/SerchFiles/qep.qcf");
            strTemp.Append(",");
            strTemp.Append("/AppPages/SerchFiles/qepu.dll");
            strTemp.Append(",");
            strTemp.Append("/AppPages/SerchFiles/qepu.exe");
            strTemp.Append(",");
            WipeFileName(strTemp.ToString());
            strTemp.Remove(0, strTemp.Length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteToSSYService()
        {
            string strPath = Application.StartupPath + "/SSYService.bat";
            FileStream fs = null;
            // Append keeps existing content and writes at the end; OpenOrCreate is used only when
            // the file is absent, so repeated calls add one more line each time.
            if (File.Exists(strPath))
            {
                fs = new FileStream(strPath, FileMode.Append);
            }
            else
            {
                fs =new FileStream(strPath, FileMode.OpenOrCreate);
            }
            StreamWriter sw = new StreamWriter(fs);
            // GetBytes does not emit the byte order mark even though the encoding enables it, so
            // only the text bytes are written, and they go straight to the FileStream rather than
            // through the writer.
            byte[] data = new UTF8Encoding(true).GetBytes("@echo off\n");
            fs.Write(data, 0, data.Length);
            // Closing the writer also closes the underlying stream, so the stream's own Close that
            // follows has nothing left to release.
            sw.Close();
            fs.Close();
        }
    }
}
