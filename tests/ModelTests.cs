/*
 * These tests pin down how model metadata is read: a column header's title and width parsed from a
 * Description attribute, raw descriptions of properties, enum values and classes, the mapping from
 * a CollectionType value to its table class, the database and collections that Connect opens, and
 * ids derived from content. Most tests call static helpers directly. The two Connect tests need a
 * server listening on port 27022 of the given host, or nothing listening there.
 */
using System;
using System.ComponentModel;
using MongoDB.Bson;
using MongoStandIn;
using Valnovan.Model.AppModel.App3010;
using Valnovan.Model.DataModel;
using Valnovan.Model.HelpModel;
using Xunit;

namespace Valnovan.Tests
{
    public class ModelTests
    {
        /// <summary>
        /// Described carries descriptions that are deliberately not in the "title|width" shape, so
        /// the header parser's rejection paths can be tested without touching the real models.
        /// </summary>
        [Description("带描述的类")]
        private class Described
        {
            /// <summary>
            /// NoBar has no separator, BadWidth has a width that is not a number, and TwoBars
            /// splits into three parts; StringValue must return null for each of them.
            /// </summary>
            [Description("坏的")]
            public string NoBar { get; set; }

            [Description("宽度|abc")]
            public string BadWidth { get; set; }

            [Description("a|1|2")]
            public string TwoBars { get; set; }
        }

        /// <summary>
        /// Plain has no Description attribute, so GetEnumDes has to fall back to the member name.
        /// </summary>
        private enum Plain { Alpha }

        [Fact]
        public void ColumnHeadersComeFromTitleAndWidth()
        {
            // For Url, the text before the bar becomes ModelName and the number after it becomes
            // ModelWidth, here 300.
            HeaderModel header = GetDescripion.StringValue(typeof(WebSiteTable), "Url");
            Assert.Equal("网址", header.ModelName);
            Assert.Equal(300, header.ModelWidth);
            // 继承来的列也能读到
            Assert.Equal(50, GetDescripion.StringValue(typeof(WebSiteTable), "AutoId").ModelWidth);
        }

        [Fact]
        public void MalformedOrUnknownHeadersGiveNull()
        {
            // The first three calls reject malformed descriptions. Keywords also yields no header.
            // The lookup is case sensitive, so "url" fails, and an unknown column gives null
            // rather than throwing.
            Assert.Null(GetDescripion.StringValue(typeof(Described), "NoBar"));
            Assert.Null(GetDescripion.StringValue(typeof(Described), "BadWidth"));
            Assert.Null(GetDescripion.StringValue(typeof(Described), "TwoBars"));
            Assert.Null(GetDescripion.StringValue(typeof(WebSiteTable), "Keywords"));
            Assert.Null(GetDescripion.StringValue(typeof(WebSiteTable), "url"));
            Assert.Null(GetDescripion.StringValue(typeof(WebSiteTable), "NoSuchColumn"));
        }

        [Fact]
        public void DescriptionsOfPropertiesEnumsAndClasses()
        {
            // Description returns the raw attribute text, width part included, and returns null
            // for a property without one.
            Assert.Equal("名称|100", GetDescripion.Description(typeof(Collection), "Name"));
            Assert.Null(GetDescripion.Description(typeof(Collection), "Group"));
            Assert.Equal("语料库", GetDescripion.GetEnumDes(CollectionType.CorpusTable));
            Assert.Equal("Alpha", GetDescripion.GetEnumDes(Plain.Alpha));
            // An undefined enum value comes back as its number text. GetClassDes returns an empty
            // string, not null, for a class without a description.
            Assert.Equal("99", GetDescripion.GetEnumDes((CollectionType)99));
            Assert.Equal("带描述的类", GetDescripion.GetClassDes(typeof(Described)));
            Assert.Equal("", GetDescripion.GetClassDes(typeof(ModelTests)));
        }

        [Fact]
        public void EachCollectionTypeHasItsTableClass()
        {
            Assert.Equal(typeof(OneTable), GetCollectionType.GeType(CollectionType.OneTable));
            Assert.Equal(typeof(TwoTable), GetCollectionType.GeType(CollectionType.TwoTable));
            Assert.Equal(typeof(ThreeTable), GetCollectionType.GeType(CollectionType.ThreeTable));
            Assert.Equal(typeof(WebSiteTable), GetCollectionType.GeType(CollectionType.WebSiteTable));
            Assert.Equal(typeof(ArticleTable), GetCollectionType.GeType(CollectionType.ArticleTable));
            Assert.Equal(typeof(CorpusTable), GetCollectionType.GeType(CollectionType.CorpusTable));
            // Any value outside the mapped set gives null.
            Assert.Null(GetCollectionType.GeType((CollectionType)99));
        }

        [Fact]
        public void ConnectOpensTheThreeCollectionsOfDbCenter()
        {
            // Connect is given only a host, so the server must listen on the port Connect dials;
            // the failing test below uses the same port on another loopback address.
            using (StandInServer server = new StandInServer(27022))
            {
                server.Start();
                using (Connect connect = new Connect("127.0.0.1"))
                {
                    Assert.Equal("DbCenter.Collection", connect.Collection.FullName);
                    Assert.Equal("DbCenter.CollectionGroup", connect.CollectionGroup.FullName);
                    Assert.Equal("DbCenter.CollectionSetting", connect.CollectionSetting.FullName);
                }
            }
        }

        /// <summary>
        /// Connect reaches the server inside its constructor, so an unreachable host fails at
        /// construction time.
        /// </summary>
        [Fact]
        public void ConnectThrowsWhenNothingListens()
        {
            // 127.0.0.2:27022 上没有服务器在监听
            Assert.ThrowsAny<Exception>(() => new Connect("127.0.0.2"));
        }

        [Fact]
        public void ContentKeyedIdsAreTheMd5OfGb2312Bytes()
        {
            // When _id is not set, it is computed from the content field (Corpus or Url); the
            // expected strings fix both the hash and the text encoding.
            Assert.Equal("7aeb6234d7915c31a4520a384eb2ffdf", new SpiderCorpus { Corpus = "中文语料" }._id);
            Assert.Equal("5ce59f8092a0acbbe5dc98ef426ac2c9", new SpiderWebSite { Url = "http://例子.cn/" }._id);
            // An _id assigned explicitly replaces the computed one, for SpiderTitle as well as
            // SpiderWebSite.
            Assert.Equal("set", new SpiderTitle { Corpus = "中文语料", _id = "set" }._id);
            Assert.Equal("set", new SpiderWebSite { Url = "http://例子.cn/", _id = "set" }._id);
        }
    }
}
