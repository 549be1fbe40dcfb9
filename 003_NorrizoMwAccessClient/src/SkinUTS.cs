namespace DevExpress.UserSkins {
    /// <summary>
    /// The client's skin assembly anchor: Program registers the assembly holding this class with
    /// the SkinManager and selects the skin "UTS" through UserLookAndFeel.
    /// </summary>
    public class SkinUTS {
    }
}
