namespace App.Sessions
{
    public class IndexPair
    {
        //This Param begins at Start
        public int Start { get; set; }

        //This param ends at End (non-including)
        public int End { get; set; }
    }
}
