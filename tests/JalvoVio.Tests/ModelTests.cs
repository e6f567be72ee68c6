/*
 * Checks that JSON parsing keeps a quoted string with commas and spaces whole and types a bare 2
 * as a number.
 */
using model;
using Xunit;

namespace JalvoVio.Tests
{
    public class ModelTests
    {
        [Fact]
        public void JsonStringValueKeepsItsSpacesAndCommas()
        {
            JsonObject o = new JsonObject("{\"name\":\"Li Lei, Han\",\"count\":2}");
            Assert.Equal("Li Lei, Han", o.Properties<string>("name"));
            Assert.Equal(JsonPropertyType.Number, o["count"].Type);
        }

        [Fact]
        public void TaskDictionaryNamesTheUserIdColumn()
        {
            // The dictionary indexer throws when a key is missing, so the "UserId" key name itself
            // is under test.
            Assert.Equal(TestDb.User, new TaskModel { UserId = TestDb.User }.ToDic()["UserId"]);
        }
    }
}
