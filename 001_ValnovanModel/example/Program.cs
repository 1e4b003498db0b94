using System;
using System.ComponentModel;
using System.Reflection;
using Valnovan.Model.DataModel;
using Valnovan.Model.HelpModel;

/// <summary>
/// 模型库示例: 列标题, 数据类型, 数据库连接
/// </summary>
static class Program
{
    static void Main(string[] args)
    {
        // 网站表的列标题和宽度
        foreach (PropertyInfo info in typeof(WebSiteTable).GetProperties())
        {
            HeaderModel header = GetDescripion.StringValue(typeof(WebSiteTable), info.Name);
            if (header != null)
            {
                Console.WriteLine("{0}: {1} {2}", info.Name, header.ModelName, header.ModelWidth);
            }
        }
        // 每种数据类型的名称和表类
        foreach (CollectionType type in Enum.GetValues(typeof(CollectionType)))
        {
            Console.WriteLine("{0} -> {1}", GetDescripion.GetEnumDes(type), GetCollectionType.GeType(type).Name);
        }
        // 打开数据库连接
        if (args.Length > 0)
        {
            using (Connect connect = new Connect(args[0]))
            {
                Console.WriteLine(connect.Collection.FullName);
                Console.WriteLine(connect.CollectionGroup.FullName);
                Console.WriteLine(connect.CollectionSetting.FullName);
            }
        }
    }
}
