namespace Document_Viewer.Views
{
    /// <summary>
    /// Keeps the one home page, so that going back to it keeps its state.
    /// </summary>
    public static class GetHomeObject
    {
        public static HomePagee? HomeViewObject { get; set; }
    }
}
