namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>Turns the error an engine reply carries into the text shown to the user.</summary>
    public static class TWinErrHandler
    {
        /// <summary>
        /// Converts aError and keeps the result in TErrHandler.Message: an engine error element
        /// (&lt;Error ...&gt; with its Message) gives its message, any other text is taken as it is.
        /// </summary>
        public static void GetErrorToString(string aError)
        {
            string text = aError ?? string.Empty;
            if (text.Contains("<Error"))
            {
                TQueueCOMError error = new TQueueCOMError();
                try
                {
                    if (error.loadXML(text) && !string.IsNullOrEmpty(error.Message))
                        text = error.Message;
                }
                catch (System.Xml.XmlException)
                {
                    // not well-formed: the text is shown as it came
                }
            }
            TErrHandler.Message = text.Trim();
        }
    }
}
