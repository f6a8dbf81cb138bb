using System;

namespace PDForsell2 {
    /// <summary>
    /// A struct, so each assignment copies all eight strings and edits to a copy never reach the
    /// original. The dates are kept as plain strings and are not parsed here.
    /// </summary>
    public struct PropertyPDF
    {
        /// <summary>
        /// 标题
        /// </summary>
        public string Title;
        /// <summary>
        /// 作者
        /// </summary>
        public string Author;
        /// <summary>
        /// 主题
        /// </summary>
        public string Subject;
        /// <summary>
        /// 关键词
        /// </summary>
        public string Keywords;
        /// <summary>
        /// 生成程式
        /// </summary>
        public string Creator;
        /// <summary>
        /// PDF格式
        /// </summary>
        public string Producer;
        // <summary>
        /// 生成日期
        /// </summary>
        public string CreationDate;
        // <summary>
        /// 生成日期（调整）
        /// </summary>
        public string ModDate;
    }

    /// <summary>
    /// A default instance holds zero in every int field and null in both password strings.
    /// </summary>
    internal struct Sflg
    {
        public int encrypt;
        public int print;
        public int copy;
        public int edit;
        public int formfield;
        public int degrade;
        public int assy;
        public int screenreader;
        public int fillin;
        public String passwd_user;
        public String passwd_owner;
    }
}
