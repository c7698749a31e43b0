/*
 * Shows the main form's file dialogs and acts on what the user picked: opening data, backup and
 * restore, deleting files or changing their status, writing tax accountant information in bulk,
 * converting files into new data, and settings. Files picked for processing pass through
 * ExceptOpenFile, which drops the currently open file with an M11 warning. They are then processed
 * with a separate DataManager built by NewWorkData rather than _dataManager. Opening goes through
 * OpenData, which asks about saving and closes the child forms first. Exceptions are reported as
 * message M79 through ShowError.
 */
namespace Hand.Fendevio.Lambda
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// メイン画面の、ファイルの画面（開く、バックアップ・リストア、削除・ステータス変更、繰越・変換、
    /// 税理士基本情報一括変更）と設定画面を表示して処理する部分です。
    /// </summary>
    public partial class FormMainBase : Form
    {
        /// <summary>
        /// データを開く画面を表示し、選んだ通常のデータを開きます（FormOpenShowProc(f_, title_, code_, df_, true)）。
        /// </summary>
        /// <returns>開いた時 true</returns>
        protected bool FormOpenShowProc(FormOpenBase f_, string title_, string code_, DialogPropertyEdit df_)
        {
            // Passing true lists normal data rather than preparation data.
            return FormOpenShowProc(f_, title_, code_, df_, true);
        }

        /// <summary>
        /// データを開く画面を表示し、選んだファイルを開きます。
        /// </summary>
        /// <param name="f_">画面（FormOpen、FormJunbiInput）</param>
        /// <param name="title_">画面の題</param>
        /// <param name="code_">ヘルプの項目番号（ヘルプは目次から開くため使いません）</param>
        /// <param name="df_">プロパティの画面（開く時は使いません）</param>
        /// <param name="isNormalData_">通常のデータ（true）か準備データ（false）を一覧に出すか</param>
        /// <returns>開いた時 true</returns>
        protected bool FormOpenShowProc(FormOpenBase f_, string title_, string code_, DialogPropertyEdit df_, bool isNormalData_)
        {
            f_.Text = title_;
            // Junbi is the inverse of isNormalData_, so false selects preparation data.
            f_.Junbi = !isNormalData_;
            f_.ShowFiles(_dataManager);
            if (f_.ShowDialog(this) != DialogResult.OK)
            {
                return false;
            }
            // Only the first selected file is opened and any others are ignored; unlike
            // FileOpenProc, the basic information table is not shown here.
            return OpenData(f_.SelectedFiles[0]);
        }

        /// <summary>
        /// ファイルを開き、基本情報を表示します。
        /// </summary>
        /// <returns>開いた時 true</returns>
        protected bool FileOpenProc(string path_)
        {
            // When OpenData fails or the save prompt is cancelled, the basic information table is
            // not shown.
            if (!OpenData(path_))
            {
                return false;
            }
            ShowKihonJohoTable();
            return true;
        }

        /// <summary>
        /// バックアップ・リストアの画面を表示し、選んだファイルをコピーして結果を表示します。
        /// </summary>
        protected void FormBackUpShowProc(FormBackup f_, string title_)
        {
            f_.Text = title_;
            if (f_.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            try
            {
                // An exception from Execute or from the log display is shown as M79, and the log
                // form appears only after Execute returns.
                List<string> log = f_.Execute(f_.SelectedFiles, f_.TargetFolder);
                f_.BackupLogForm.Text = title_;
                f_.BackupLogForm.SetLog(log);
                f_.BackupLogForm.ShowDialog(this);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// 削除かステータス変更の画面を表示し、チェックしたファイルを削除するか、プロパティの画面で選んだステータスにします。
        /// 開いているデータのファイルは処理しません。
        /// </summary>
        /// <param name="f_">画面（FormDelete、FormStatusEdit）</param>
        /// <param name="df_">プロパティの画面（ステータス変更で新しいステータスを選びます）</param>
        protected void DeleteStatusFormShowProc(FormOpenBase f_, DialogPropertyEdit df_)
        {
            f_.ShowFiles(_dataManager);
            if (f_.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // If every chosen file was the open one, the M11 warning is the only result.
            List<string> files = ExceptOpenFile(f_.SelectedFiles);
            if (files.Count == 0)
            {
                return;
            }
            try
            {
                if (f_ is FormDelete)
                {
                    // Files are deleted only on LambdaYes, and M10 lists their names one per line.
                    if (messageManagerLambda.MessageShow("M10", FileNames(files)) == "LambdaYes")
                    {
                        ((FormDelete)f_).Execute(files);
                    }
                }
                else if (f_ is FormStatusEdit)
                {
                    // The property dialog is reused with the file names fixed, and its Status is
                    // read only after OK.
                    df_.Text = f_.Text;
                    df_.FileName = FileNames(files);
                    df_.IsFileNameEdit = false;
                    if (df_.ShowDialog(this) == DialogResult.OK)
                    {
                        ((FormStatusEdit)f_).Execute(NewWorkData(), files, df_.Status);
                        // The M14 completion message is shown only for a status change, not after
                        // a delete.
                        messageManagerLambda.MessageShow("M14", FileNames(files));
                    }
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// 税理士基本情報一括変更の画面を表示し、入力した税理士の情報をチェックしたファイルに書き込みます。
        /// 開いているデータのファイルは処理しません。
        /// </summary>
        /// <param name="fs_">一覧を絞る検索の画面</param>
        /// <param name="columnSet_">一覧の列を設定する処理</param>
        protected void ZeirishiIkkatuProc(FormSearch fs_, FormZeirishiIkkatu.InvokeDataListColumnSet columnSet_)
        {
            // The dialog stays alive inside the using block because SelectedFiles is read from it
            // after it closes.
            using (FormZeirishiIkkatu f = new FormZeirishiIkkatu(_dataManager, fs_, columnSet_))
            {
                if (f.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                List<string> files = ExceptOpenFile(f.SelectedFiles);
                if (files.Count == 0)
                {
                    return;
                }
                // Execution and the completion message share one try, so a failure shows M79
                // instead of M14.
                try
                {
                    f.Execute(NewWorkData(), files);
                    messageManagerLambda.MessageShow("M14", FileNames(files));
                }
                catch (Exception ex)
                {
                    ShowError(ex);
                }
            }
        }

        /// <summary>
        /// 変換の画面を表示し、選んだファイルを変換して新しいデータとして保存し、開きます
        /// （FormKurikoshiShowProc(f_, proc_, title_, code_, df_, true)）。
        /// </summary>
        protected void FormKurikoshiShowProc(FormOpenBase f_, DataManager.ConvertProc proc_, string title_, string code_, DialogPropertyEdit df_)
        {
            // Passing true opens the converted data once it has been saved.
            FormKurikoshiShowProc(f_, proc_, title_, code_, df_, true);
        }

        /// <summary>
        /// 変換の画面を表示し、選んだファイルを proc_ で変換して、プロパティの画面で入力した名前の新しいデータとして
        /// データフォルダに保存します。
        /// </summary>
        /// <param name="f_">画面（FormConvert、FormSyusei、FormJunbiSakusei）</param>
        /// <param name="proc_">変換の処理</param>
        /// <param name="title_">画面の題</param>
        /// <param name="code_">ヘルプの項目番号（ヘルプは目次から開くため使いません）</param>
        /// <param name="df_">プロパティの画面（新しいデータのファイル名を入力します）</param>
        /// <param name="isOpen_">変換したデータを開くか（false の時は保存するだけです）</param>
        protected void FormKurikoshiShowProc(FormOpenBase f_, DataManager.ConvertProc proc_, string title_, string code_, DialogPropertyEdit df_, bool isOpen_)
        {
            f_.Text = title_;
            f_.ShowFiles(_dataManager);
            if (f_.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // Only the first selected file is used as the source.
            string source = f_.SelectedFiles[0];
            df_.Text = title_;
            // The suggested name is the source name plus "_" and the title; for example, source
            // Sample with title T gives Sample_T, and the user may edit it.
            df_.FileName = Path.GetFileNameWithoutExtension(source) + "_" + title_;
            df_.IsFileNameEdit = true;
            if (df_.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // When the target path is the open file, processing stops after M11, and an existing
            // file is overwritten only on LambdaYes to M13.
            string path = lambdaStorage.GetFullPath(df_.FileName + LambdaStorage.Extension);
            if (ExceptOpenFile(new List<string> { path }).Count == 0)
            {
                return;
            }
            if (File.Exists(path) && messageManagerLambda.MessageShow("M13", Path.GetFileName(path)) != "LambdaYes")
            {
                return;
            }
            try
            {
                // If the conversion fails, the error is shown and nothing is opened.
                f_.Execute(NewWorkData(), proc_, source, path);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return;
            }
            // With isOpen_ false, only the M14 message naming the path is shown; otherwise the new
            // data is opened and its basic information is shown.
            if (!isOpen_)
            {
                messageManagerLambda.MessageShow("M14", path);
            }
            else if (OpenData(path))
            {
                ShowKihonJohoTable();
            }
        }

        /// <summary>
        /// 設定画面を表示し、OK なら設定を保存します。
        /// </summary>
        protected void OptionFormShowProc(FormOptionSetting f_)
        {
            if (f_.ShowDialog(this) == DialogResult.OK)
            {
                f_.Execute();
            }
        }

        /// <summary>変更の保存を尋ねてからファイルを開き、メニューを作り直します</summary>
        private bool OpenData(string path_)
        {
            // A cancelled save prompt returns before any child form is closed. The child forms are
            // closed before Open, and DataLoaded runs after a failed Open as well as a successful
            // one.
            if (!ConfirmSave())
            {
                return false;
            }
            CloseAllChildren();
            try
            {
                _dataManager.Open(path_);
            }
            catch (Exception ex)
            {
                ShowError(ex);
                DataLoaded();
                return false;
            }
            DataLoaded();
            return true;
        }

        /// <summary>
        /// 開いているデータと同じように組み立てた、ファイルを処理するための別のデータを作ります。
        /// </summary>
        private DataManager NewWorkData()
        {
            // Settings, message manager and processing delegates are copied from the open data,
            // and both save and load storage use lambdaStorage.
            DataManager D = new DataManager
            {
                Product = _dataManager.Product,
                Edition = _dataManager.Edition,
                Ban = _dataManager.Ban,
                Version = _dataManager.Version,
                AllCalculate = _dataManager.AllCalculate,
                MessageManKobetu = _dataManager.MessageManKobetu,
                StorageForSave = lambdaStorage,
                StorageForLoad = lambdaStorage,
                calculateAllExecute = _dataManager.calculateAllExecute,
                calculatePartExecute = _dataManager.calculatePartExecute,
                afterLoadProc = _dataManager.afterLoadProc,
            };
            // DataTable.Clone copies each table's structure without its rows, and
            // DBChangeEventEntry is called only after all the tables have been added.
            foreach (DataTable table in _dataManager.T.Tables)
            {
                D.T.Tables.Add(table.Clone());
            }
            D.DBChangeEventEntry();
            return D;
        }

        /// <summary>開いているデータのファイルを除きます（含まれていた時はメッセージを表示します）</summary>
        private List<string> ExceptOpenFile(List<string> files_)
        {
            // Files are compared with FormOpenBase.IsSameFile, and M11 appears once however many
            // entries matched.
            List<string> files = files_.FindAll(p => !FormOpenBase.IsSameFile(p, _dataManager.FilePath));
            if (files.Count < files_.Count)
            {
                messageManagerLambda.MessageShow("M11", Path.GetFileName(_dataManager.FilePath));
            }
            return files;
        }

        private static string FileNames(List<string> files_)
        {
            // Only file names are kept, one per line, for example "a\r\nb" for two files.
            return string.Join("\r\n", files_.ConvertAll(Path.GetFileName));
        }

        private void ShowError(Exception ex_)
        {
            // The exception's message fills {0} of M79 and the detail string fills {1}.
            LambdaException lambdaException = new LambdaException(ex_.Message, ex_);
            messageManagerLambda.MessageShow("M79", lambdaException.Message, lambdaException.GetExceptionDetailString());
        }
    }
}
