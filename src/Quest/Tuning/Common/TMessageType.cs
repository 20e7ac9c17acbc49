namespace Quest.Tuning.Common
{
    /// <summary>
    /// Kind of a message an engine sends back. TXMLOperator.getMessageType reads it from the
    /// MessageType attribute of the reply's root element (a member name); a reply without one,
    /// or one that is not XML, is Invalid.
    /// The handlers of the different requests name the same four kinds differently (a request is
    /// waiting, a reply carries content, the work is done, the request was refused); those names
    /// are one value each, so any handler understands any engine reply.
    /// </summary>
    public enum TMessageType
    {
        // Refused: the request could not be taken or its result not read.
        Invalid = 0,
        NotReady = Invalid,
        CannotBeRetrieved = Invalid,
        CannotProcessError = Invalid,

        // Waiting: the request is accepted and being worked on.
        Wait = 1,
        Valid = Wait,
        Enter = Wait,
        WaitOperation = Wait,
        Ready = Wait,
        WaitingToBeProcessed = Wait,

        // Content: the reply carries a result (or, for the lab, a failure with its exception).
        Content = 2,
        ReturnToUI = Content,
        Error = Content,
        Data = Content,
        Result = Content,
        ResultForPumping = Content,
        mtResult = Content,

        // Done: the work is finished.
        Complete = 3,
        Leave = Complete,
        EOD = Complete,
        Done = Complete,
        ResultForPumpingComplete = Complete,
        mtFinished = Complete,
        ExecutionCompletedSuccessfully = Complete,
        Post = Complete,

        // Kinds of their own.
        Cancelled = 5,
        Abort = 6,
        mtException = 7,
        mtFinishedWithException = 8,
    }
}
