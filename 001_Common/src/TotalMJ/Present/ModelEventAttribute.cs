namespace TotalMJ.Present
{
    using System;

    public enum CEventBaseCategory
    {
        GAME_EVENT,
    }

    /// <summary>
    /// Marks a panel method with the event it handles. The panel subscribes these methods itself
    /// (CheckAddGameEventListener), so the mark only records the pairing.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class ModelEventAttribute : Attribute
    {
        public int Category { get; }
        public int EventID { get; }

        public ModelEventAttribute(int n32EventID) : this((int)CEventBaseCategory.GAME_EVENT, n32EventID)
        {
        }

        public ModelEventAttribute(int n32Category, int n32EventID)
        {
            Category = n32Category;
            EventID = n32EventID;
        }
    }
}
