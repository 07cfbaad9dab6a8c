/*
 * Downloads an update package over HTTP, deletes listed old files and extracts the package next to
 * the program at LoadFile, reporting each stage through the UpdateFromState event. Update drives
 * the whole sequence: it resolves the download link through an UpdateWin, streams the response to
 * disk, removes the files named by the DeleteList setting, then calls UnzipTheFile and raises
 * UpdateFinish only when extraction succeeds. LoadFile must be set before Update runs, either
 * through the three-argument constructor or the property. A failure in the download stage or an
 * exception escaping the later stage shows a message box, disposes the window and exits the
 * application.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;

namespace updateSoft
{
    public class SoftUpdate
    {
        /// <summary>
        /// Set by the constructor, but Update replaces it with a new UpdateWin. That new window
        /// supplies the download link, owns the error message box and is disposed on failure.
        /// </summary>
        private UpdateWin fm;           //弹出下载是窗体
        /// <summary>
        /// Filled by Update. Its text after the last dot becomes the extension of the saved file.
        /// </summary>
        private string download;        //下载链接
        /// <summary>
        /// Full path of the program being updated. Its folder is where old files are deleted and
        /// where the package is extracted.
        /// </summary>
        private string loadFile;        //文件路径
        private string softName;        //软件名称
       
        /// <summary>
        /// 声明事件UpdateFromState,该事件带两个参数
        /// </summary>
        public event UpdateFromState UpdateFromState;
        /// <summary>
        /// 声明事件UpdateFromState的激发方法,判断该事件是否已注册,如果不是空,则激发
        /// </summary>
        /// <param name="msg"></param>
        private void isUpdateFromState(object msg, int prog)
        {
            // With no subscribers the event field is null, so progress reports are simply dropped.
            if (UpdateFromState != null)
            {
                // The int is a percentage from 0 to 100, or -1 when UnzipTheFile rejects its
                // input.
                UpdateFromState(msg,prog);
            }
        }
        /// <summary>
        /// 声明事件UpdateFinish
        /// </summary>
        public event UpdateState UpdateFinish;
        /// <summary>
        /// 声明事件UpdateFinish的激发方式
        /// </summary>
        private void isFinish()
        {
            if (UpdateFinish != null)
            {
                // Raised only after a successful extraction, never after a download or unzip
                // failure.
                UpdateFinish();
            }
        }

        /// <summary>
        /// 无参的构造函数
        /// </summary>
        public SoftUpdate()
        {

        }
        /// <summary>
        /// 文件路径,要下载文件的最新路径
        /// </summary>
        /// <param name="file"></param>
        public SoftUpdate(string file,string softName,UpdateWin fm1)
        {
            fm = fm1;
            // Goes through the property, which only stores the value, so no path checks happen
            // here.
            LoadFile = file;
            SoftName = softName;
        }
        /// <summary>
        /// 文件路径属性
        /// </summary>
        public string LoadFile
        {
            set { loadFile = value; }
            get { return loadFile; }
        }
        /// <summary>
        /// 应用程序名称
        /// </summary>
        public string SoftName
        {
            set { softName = value; }
            get { return softName; }
        }
        
        /// <summary>
        /// 更新的方法
        /// </summary>
        public void Update()
        {
            // Replaces any window passed to the constructor, so later GetVersons, MessageBox and
            // Dispose calls all use this new instance.
            fm = new UpdateWin();
            string localFile = string.Empty;    //定义本地文件的路径
            string localFileName = string.Empty; //本地文件的名称
            string unzipDir = string.Empty;      //传递解压所需要的变量
            try
            {
                download = fm.GetVersons("Download");        //取出更新文件的连接地址

                // Example: a link ending in "pkg.zip" gives ".zip", which then gives "main.zip"
                // for a LoadFile of "C:\app\main.exe". A link with no dot makes Substring throw,
                // which reaches the catch below.
                string strExt = download.Substring(download.LastIndexOf("."));
                localFileName = Path.GetFileNameWithoutExtension(loadFile) + strExt;               //截取文件名+扩展名

                // A LoadFile with no backslash takes this branch. The value is still used below
                // both as a folder to create and as the prefix of the saved file path.
                if (loadFile.IndexOf("\\") == -1)
                {
                    localFile = "Update_" + localFileName;
                }
                else
                {
                    // Example: "C:\app\main.exe" saves the package to
                    // "C:\app\softupdate\main.zip".
                    localFile = Path.GetDirectoryName(loadFile) + "\\softupdate\\";         //本地文件下载的路径
                }

                // Trailing backslash added so UnzipTheFile can append entry names directly.
                unzipDir = Path.GetDirectoryName(loadFile) + "\\";

                float percent = 0;
                isUpdateFromState("正在连接服务器...", 0);
                HttpWebRequest httpReq = (HttpWebRequest)HttpWebRequest.Create(download);    //建立http请求
                HttpWebResponse respo = (HttpWebResponse)httpReq.GetResponse();              //获得http响应
                // Used only as the denominator of the progress percentage.
                long totalBytes = respo.ContentLength;//取得响应服务器中文件的大小.
                isUpdateFromState("连接成功准备下载...", 0);
                using (Stream reqStream = respo.GetResponseStream())
                {
                    // An existing folder is kept, but an earlier download with the same name is
                    // removed before the new file is written.
                    if (!Directory.Exists(localFile))
                    {
                        Directory.CreateDirectory(localFile);
                    }
                    else
                    {
                        if (File.Exists(localFile + localFileName))
                        {
                            File.Delete(localFile + localFileName);
                        }
                    }
                    using (Stream fileStream = new FileStream(localFile + localFileName, FileMode.Create))
                    {

                        long transBytes = 0;
                        byte[] content = new byte[1024];
                        // The first read happens before the loop, so an empty response body writes
                        // nothing and skips progress reports inside the loop.
                        int readByte = reqStream.Read(content, 0, content.Length);

                        isUpdateFromState("开始下载...", 0);
                        while (readByte > 0)
                        {
                            transBytes = readByte + transBytes;
                            fileStream.Write(content, 0, readByte);
                            readByte = reqStream.Read(content, 0, content.Length);

                            // Example: 512000 of 1024000 bytes gives 50, reported as "50%" with
                            // progress 50.
                            percent = ((float)transBytes / (float)totalBytes) * 100;//设置百分比
                            isUpdateFromState("当前下载进度" + ((int)percent).ToString() + "%", (int)percent);
                        }
                    }
                }
                isUpdateFromState("下载完成。", 100);
            }
            catch (Exception e)
            {
                // Any error from the link lookup through the final write ends here, and return
                // stops the delete and unzip stages from running.
                MessageBox.Show(e.Message, "错误提示");
                fm.Dispose();
                fm.Close();
                Application.Exit();
                return;
            }
            try
            {
                #region 删除旧版本的文件
                string downList;
                string[] strList;
                try
                {
                    // Expected to hold file names relative to the program folder, separated by
                    // '|', for example "old.dll|readme.txt".
                    downList = UpdateWin.GetConfig("DeleteList");
                    if (!string.IsNullOrEmpty(downList))
                    {
                        strList = downList.Split('|');
                        if (strList.Length > 0)
                        {
                            isUpdateFromState("正在删除旧文件...", 100);
                            string strLocal = Path.GetDirectoryName(loadFile);
                            //判断文件夹是否存在
                            if (Directory.Exists(strLocal))
                            {
                                for (int i = 0; i < strList.Length; i++)
                                {
                                    //拼接本地需要删除的文件的路径
                                    string delFile = strLocal + "\\" + strList[i];
                                    if (File.Exists(delFile))
                                    {
                                        try
                                        {
                                            File.Delete(delFile);
                                        }
                                        catch (Exception)
                                        {
                                            // Rethrown to the empty catch below, so the first file
                                            // that cannot be deleted silently stops the remaining
                                            // deletions while the update continues to extraction.
                                            throw;
                                        }
                                    }
                                }
                            }
                            isUpdateFromState("删除完成。", 0);
                        }
                    }
                }
                catch
                { }
                #endregion

                // The package path reuses localFile plus localFileName, the same path the download
                // loop wrote to.
                isUpdateFromState("等待解压...", 0);
                //解压缩
                if (UnzipTheFile(localFile + localFileName, unzipDir))
                {
                    // The downloaded package is deleted only after extraction succeeds. On failure
                    // it stays in place.
                    if (File.Exists(localFile + localFileName))
                    {
                        File.Delete(localFile + localFileName);
                    }
                    isUpdateFromState("解压完成", 100);
                    isFinish();
                }
                else
                {
                    // Extraction failure only reports progress 0. UpdateFinish is not raised and
                    // the application is not closed.
                    isUpdateFromState("抱歉！解压出错啦！",0);
                }
            }
            catch (Exception e)
            {
                // Catches exceptions rethrown by UnzipTheFile during its checks, and any failure
                // while deleting the package.
                MessageBox.Show(fm, e.Message, "错误提示");
                fm.Dispose();
                fm.Close();
                Application.Exit();
            }
        }

        /// <summary>
        /// 解压文件
        /// </summary>
        /// <param name="zipFilePath">压缩文件路径</param>
        /// <param name="unZipDir">解压文件存放路径</param>
        /// <returns>解压结果</returns>
        public bool UnzipTheFile(string zipFilePath, string unZipDir)
        {
            bool isAccess = true;      //是否可以继续解压
            try
            {
                //压缩文件路径为空
                if (zipFilePath == string.Empty)
                {
                    // Checks for an empty string only. A null path would instead fail at
                    // File.Exists and return false.
                    isUpdateFromState("压缩文件不能为空！", -1);
                    return false;
                }
                //压缩文件不存在
                if (!File.Exists(zipFilePath))
                {
                    isUpdateFromState("压缩文件不存在！", -1);
                    return false;
                }
                //解压文件夹为空时默认与压缩文件夹位于但目录下，文件夹同名
                if (unZipDir == string.Empty)
                {
                    // Example: "C:\d\pkg.zip" with an empty target folder extracts into
                    // "C:\d\pkg\".
                    unZipDir = zipFilePath.Replace(Path.GetFileName(zipFilePath),
                                                    Path.GetFileNameWithoutExtension(zipFilePath));
                }
                if (!unZipDir.EndsWith("\\"))
                {
                    unZipDir += "\\";
                }
                if (!Directory.Exists(unZipDir))
                {
                    Directory.CreateDirectory(unZipDir);
                }
            }
            catch (Exception e)
            {
                isAccess = false;
                // Rethrows, so this method only returns false for missing input and extraction
                // errors. Setup errors reach the outer catch in Update.
                throw e;
            }
            if (isAccess)
            {
                try
                {
                    isUpdateFromState("正在解压...", 0);
                    //读取压缩文件(zip文件)，准备解压缩
                    using (ZipInputStream s = new ZipInputStream(File.OpenRead(zipFilePath)))
                    {
                        ZipEntry theEntry;
                        string path = unZipDir;
                        // Resolved once so that each entry path can be compared against it.
                        string fullDir = Path.GetFullPath(path);
                        while ((theEntry = s.GetNextEntry()) != null)
                        {
                            string entryPath = Path.GetFullPath(path + theEntry.Name);
                            // Entries whose resolved path does not start with the target folder,
                            // such as names containing "..\", are skipped and nothing is written
                            // for them.
                            if (!entryPath.StartsWith(fullDir, StringComparison.OrdinalIgnoreCase))
                            {
                                continue;
                            }
                            string directoryName = Path.GetDirectoryName(theEntry.Name);
                            string fileName = Path.GetFileName(theEntry.Name);
                            //生成解压目录
                            if (directoryName.Length > 0)
                            {
                                // Creates the folder of the resolved entry path, including any
                                // missing parent folders, before the file is written.
                                Directory.CreateDirectory(Path.GetDirectoryName(entryPath));
                            }
                            if (!directoryName.EndsWith("\\"))
                            {
                                directoryName += "\\";
                            }
                            // Entries that only name a folder have an empty file name and produce
                            // no file.
                            if (fileName != String.Empty)
                            {
                                isUpdateFromState("正在解压", 0);
                                //解压文件到指定的目录
                                try
                                {
                                    using (FileStream streamWriter = File.Create(entryPath))
                                    {
                                        // The entry size is the denominator of the per-file
                                        // percentage, which restarts for each entry.
                                        long size = theEntry.Size;

                                        int totalSize = 0;

                                        int size1 = 2048;
                                        byte[] data = new byte[2048];
                                        while (true)
                                        {

                                            size1 = s.Read(data, 0, data.Length);
                                            if (size1 > 0)
                                            {
                                                totalSize += size1;
                                                // Example: 4096 bytes read of an 8192-byte entry
                                                // gives 50.
                                                float percent = ((float)totalSize / (float)size) * 100;
                                                isUpdateFromState("正在解压\n" + fileName + "\r" + (int)percent + "%", (int)percent);
                                                streamWriter.Write(data, 0, size1);
                                            }
                                            else
                                            {
                                                break;
                                            }
                                        }

                                    }
                                }
                                catch
                                {
                                    // One entry that cannot be written aborts the whole
                                    // extraction. Entries already written stay on disk.
                                    return false;
                                }
                            }
                        }
                    }
                    // Reached after every entry has been read, including entries that were
                    // skipped.
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public override string ToString()
        {
            // Returns the program path, which is null when the parameterless constructor was used
            // and nothing was assigned.
            return loadFile;
        }
    }
}
