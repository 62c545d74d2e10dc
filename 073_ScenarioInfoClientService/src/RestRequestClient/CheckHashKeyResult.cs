/*
 * Receives the data field of a checkScenarioHashKey reply: whether the key exists, plus a
 * companyCode and a name.
 */
namespace RestRequestClient
{
    public class CheckHashKeyResult
    {
        public bool isExist;
        public string companyCode;
        public string name;
    }
}
