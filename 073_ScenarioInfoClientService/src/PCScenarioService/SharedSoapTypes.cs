// Generated SOAP types the PC scenario service shares with the app scenario service (002/021, same XML
// namespaces): memo_group, site_threshold_set, ScenarioActor, CompanyInfo and SiteScenarioVariable, used here by
// these names.
global using memo_group = AppScenarioInfoClientService.ScenarioEditorService.memo_group;
global using site_threshold_set = AppScenarioInfoClientService.ScenarioEditorService.site_threshold_set;
global using ScenarioActor = AppScenarioInfoClientService.ScenarioEditorService.ScenarioActor;
global using CompanyInfo = AppScenarioInfoClientService.ScenarioEditorService.CompanyInfo;
global using SiteScenarioVariable = AppScenarioInfoClientService.ScenarioEditorService.SiteScenarioVariable;
