/*
 * Plain holder for a priority, limit, label and enabled flag.
 */
namespace App.Connections {
    public class ParamMatch {
        public int Priority;
        public int Limit;
        public string Label;
        public bool IsEnabled;
    }
}
