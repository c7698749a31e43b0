namespace Hand.Fendevio.Lambda
{
    using System.Collections.Generic;

    /// <summary>
    /// データファイルのステータス変更の画面です。変更するファイルを一覧でチェックします。
    /// </summary>
    public class FormStatusEdit : FormOpenBase
    {
        public FormStatusEdit()
        {
            Text = "ステータス変更";
        }

        protected override bool CheckUse => true;

        /// <summary>
        /// ファイルを D に開き、ステータス（X_STATUS）を status_ にして保存します。
        /// </summary>
        public void Execute(DataManager D, IEnumerable<string> files_, string status_)
        {
            foreach (string path in files_)
            {
                D.Open(path);
                bool invoke = D.InvokeEvent;
                D.InvokeEvent = false;
                try
                {
                    D["X_STATUS"].SS = status_;
                }
                finally
                {
                    D.InvokeEvent = invoke;
                }
                D.Save(path);
            }
        }
    }
}
