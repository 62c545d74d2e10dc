namespace net.beltero.pc.scenarioeditorUtils
{
    /// <summary>
    /// Options of SsSkin.setStyle: isNotMainForm selects the dark button set; with
    /// panelBackcolorIsTransParent plain panels are made transparent.
    /// </summary>
    public class SsSkinOption
    {
        public bool isNotMainForm;
        public bool panelBackcolorIsTransParent;
    }
}
