namespace App.Connections {
    /// <summary>
    /// Plain data holder for one regex match: where it starts, where it ends (exclusive), the
    /// matched text and whether there was a match. Fields have no checks or defaults beyond their
    /// types.
    /// </summary>
    public class ParamMatch {
        public int Index;
        public int End;
        public string Text;
        public bool IsMatch;
    }
}
