namespace ScenarioInfoClientService.PCScenarioService
{
    //　シナリオ内のプラグイン名・バージョン取得
    public class PluginNameVerion
    {
        // プラグイン名
        public string name { get; set; }
        //プラグインバージョン
        public string version { get; set; }
    }
}
