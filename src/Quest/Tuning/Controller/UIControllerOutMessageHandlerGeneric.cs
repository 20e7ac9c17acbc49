namespace Quest.Tuning.Controller
{
    /// <summary>Handles a message a controller sends out to a view, with its payload.</summary>
    public delegate void UIControllerOutMessageHandlerGeneric<T>(T aMessage);
}
