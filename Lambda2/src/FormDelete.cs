namespace Hand.Fendevio.Lambda
{
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// データファイルの削除の画面です。削除するファイルを一覧でチェックします。
    /// </summary>
    public class FormDelete : FormOpenBase
    {
        public FormDelete()
        {
            Text = "削除";
        }

        protected override bool CheckUse => true;

        /// <summary>ファイルを削除します</summary>
        public void Execute(IEnumerable<string> files_)
        {
            foreach (string path in files_)
            {
                File.Delete(path);
            }
        }
    }
}
