/*
 * Holds a window's URL and title, plus click, move and resize flags, each paired with integer
 * coordinates or sizes. All of these start at 0 or false.
 */
namespace ScenarioEditorInfo
{
    public class SelectWindow
    {
        public string URL { get; set; }
        public string title { get; set; }
        public bool isClick { get; set; }
        public bool IsMove { get; set; }
        public bool IsChange { get; set; }

        public int clickPointX { get; set; }
        public int clickPointY { get; set; }
        public int MoveLocationX { get; set; }
        public int MoveLocationY { get; set; }
        public int ChangeWidth { get; set; }
        public int ChangeHeight { get; set; }
    }
}
