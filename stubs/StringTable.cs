// Stand-in for the program's hidden string table, which is not in this repository and is not
// decoded: each string is replaced by a marker made from its id, such as "[94]", never empty.
namespace yUCCn7YJErPQKEkPL3
{
    static class BL79YSUDi4wNqttI28
    {
        public static string biNOxiZHM(int id)
        {
            return "[" + id + "]";
        }
    }
}
