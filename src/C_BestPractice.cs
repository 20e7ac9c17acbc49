/*
 * Supplies the element and attribute names that the best-practice XML readers compare against, so
 * every parser matches the same spelling. Each property returns a constant string. Most return
 * their own name, but the Advice_ properties return short attribute names such as "id" and "rank".
 * TitleCode, DescriptionCode, ExecuteCode and CommentCode name an attribute holding a resource
 * key. The matching Para elements supply, in document order, the arguments that fill that
 * resource's format placeholders.
 */
namespace Quest.Tuning.Oracle.Queue
{
    public static class C_BestPractice
    {

        #region Param Definitions
        public static string BestPractice
        {
            get { return "BestPractice"; }
        }

        public static string Advice
        {
            get { return "Advice"; }
        }

        public static string Title_h
        {
            get { return "Title_h"; }
        }

        public static string TitleCode
        {
            get { return "TitleCode"; }
        }

        public static string TitlePara
        {
            get { return "TitlePara"; }
        }

        public static string Description_h
        {
            get { return "Description_h"; }
        }

        public static string DescriptionCode
        {
            get { return "DescriptionCode"; }
        }

        public static string DescriptionPara
        {
            get { return "DescriptionPara"; }
        }

        public static string Explanations
        {
            get { return "Explanations"; }
        }

        public static string ExplanationCode
        {
            get { return "ExplanationCode"; }
        }

        public static string ExplanationPara
        {
            get { return "ExplanationPara"; }
        }

        /// <summary>
        /// Children, DbObjects, Exclusions and Explanations are recognised by
        /// TBestPractice.FillDatafromXML, but it stores none of their content.
        /// </summary>
        public static string Children
        {
            get { return "Children"; }
        }

        public static string DbObjects
        {
            get { return "DbObjects"; }
        }

        public static string Exclusions
        {
            get { return "Exclusions"; }
        }

        public static string Scripts
        {
            get { return "Scripts"; }
        }

        public static string ExecuteScripts
        {
            get { return "ExecuteScripts"; }
        }

        public static string Execute
        {
            get { return "Execute"; }
        }

        public static string ExecuteCode
        {
            get { return "ExecuteCode"; }
        }

        public static string ExecutePara
        {
            get { return "ExecutePara"; }
        }

        /// <summary>
        /// ExecuteParaCode1 and ExecuteParaCode2 name attributes on an ExecutePara element. Each
        /// attribute's value is itself a resource key, and the resource's text becomes argument 0
        /// or 1 of that element's own text.
        /// </summary>
        public static string ExecuteParaCode1
        {
            get { return "ExecuteParaCode1"; }
        }

        public static string ExecuteParaCode2
        {
            get { return "ExecuteParaCode2"; }
        }

        public static string Comment
        {
            get { return "Comment"; }
        }

        public static string CommentCode
        {
            get { return "CommentCode"; }
        }

        public static string CommentPara
        {
            get { return "CommentPara"; }
        }

        public static string UndoScripts
        {
            get { return "UndoScripts"; }
        }

        /// <summary>
        /// The Advice_ names are attributes read from the Advice element. Their strings differ from
        /// the property names, so compare against the returned value and not the identifier.
        /// </summary>
        public static string Advice_id
        {
            get { return "id"; }
        }

        public static string Advice_help_id
        {
            get { return "help_id"; }
        }

        public static string Advice_rank
        {
            get { return "rank"; }
        }

        public static string Advice_type
        {
            get { return "type"; }
        }

        public static string Advice_subtype
        {
            get { return "subtype"; }
        }

        public static string Advice_category
        {
            get { return "category"; }
        }

        #endregion

    }
}
