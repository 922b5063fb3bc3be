/*
 * Backs up data under a folder in the user's roaming application-data directory, which
 * getBackupFolder creates on demand. BackUserScore copies the whole application data folder into a
 * subfolder named by Day2Str. BackExamData copies one file into a fixed subfolder.
 */
using System;
using System.Windows.Forms;
using ZalneVik.Models;
using MySql.Data.MySqlClient;
using Common;


namespace ZalneVik.BLL.TDAL
{
    public class BackupFilesService
    {
        public void BackUserScore()
        {
            // getBackupFolder's path ends in a backslash, so the date string becomes a subfolder
            // name rather than a suffix of the last folder.
            string destPath = getBackupFolder() + new StringOper().Day2Str();
            string sourcePath = CommonData.ksAppDataPath; 
            FileSystemOperation.CopyFolder(sourcePath, destPath);
        }

        public void BackExamData(string sourceFile)
        {
            // The fixed "0000-00-00" name keeps exam data apart from the date-named score backups,
            // and repeated calls target the same folder.
            string destPath = getBackupFolder() + "0000-00-00";
            FileSystemOperation.CreateFolderIfNotExist(destPath);
            FileSystemOperation.CopyFile(sourceFile, destPath,"");
        }
        public string getBackupFolder()
        {
            string destPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\zxrdsoft\\ksdata\\";
            FileSystemOperation.CreateFolderIfNotExist(destPath);
            return destPath;
        }
    }
}
