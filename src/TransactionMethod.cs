namespace PrireNor.PM.BPMN
{
  // An enumeration of the TransactionMethods available.
  public enum TransactionMethod
  {
    /// <summary>
    /// Compensate needs every participant to agree to compensate.
    /// </summary>
    Compensate, // Establishes a consensus between MessageFlow recipients that all Participants will perform compensation, upon request by one of the Participants executing the sub-Process.
    /// <summary>
    /// Store passes a recovery record between participants.
    /// </summary>
    Store, // A recovery record is passed between Participants.  Any non-compensation activity involved with the process is persisted through the recovery record.
    Image, // Compensation activity is stored by a back-up copy.
  }
}
