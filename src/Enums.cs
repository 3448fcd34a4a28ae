namespace TelbeVan.LoginScreen.V2
{
    /// <summary>
    /// How a card is used up: Expiration cards run until their date, VisitBalance cards also count
    /// down UnUsedSaldo visits.
    /// </summary>
    public enum UsageType
    {
        Expiration,
        VisitBalance
    }

    // The models carry these kinds; the app reads none of their values.
    public enum PaymentStatus { }

    public enum ClassUserType { }

    public enum CardStatus { }

    public enum OrderPaymentStatus { }

    public enum CustomerReadType { }

    public enum ClassStatus { }

    public enum ClassType { }
}
