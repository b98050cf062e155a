/*
 * Runs announcements through their whole life. Two announcements are published, each with an
 * English and a Chinese title. They are listed by id, read back, renamed, topped, untopped, set
 * inactive and finally deleted. Publish and Listed both use document code B16, so the list holds
 * only this test's announcements. The fixture sets the UI culture to en-US, and the titles the
 * list returns are the English ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Common.Lookups;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.Business.BA.SCT;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;

namespace TELRAVIK.ZENSANIA.Tests.Business
{
    /// <summary>
    /// Announcements with a title in each language, listed in the current language, topped, closed and deleted.
    /// </summary>
    [TestFixture]
    [SetUICulture("en-US")]
    public class AnnouncementLogicTests
    {
        /// <summary>
        /// User id returned by SignedIn.User before each test; Publish sends announcements as this
        /// user, and the read-back checks it as their creator.
        /// </summary>
        private int _userId;

        [SetUp]
        public void SignIn()
        {
            _userId = SignedIn.User();
        }

        /// <summary>
        /// Saves an opened announcement of main type 3, valid from today for seven days. It carries
        /// an English title with a description and a Chinese title with none, and the test uses the
        /// Id of what SaveOrCreate returns.
        /// </summary>
        private BizMsgDTO Publish(string english, string chinese)
        {
            return AnnouncementLogic.SaveOrCreate(new BizMsgDTO
            {
                BizMsgMainTypeID = 3, FromUserID = _userId, BeginDate = DateTime.Today, EndDate = DateTime.Today.AddDays(7), DocumentCode = "B16", Status = (int)StatusValues.Opened,
                Langs = new List<BizMsgLangDTO>
                {
                    new BizMsgLangDTO { LanguageCode = "en-US", BizMsgTitle = english, BizMsgDesc = "Read me" },
                    new BizMsgLangDTO { LanguageCode = "zh-CN", BizMsgTitle = chinese }
                }
            });
        }

        /// <summary>
        /// Lists announcements with document code B16, adding each named property as a sort key
        /// with false as its second argument; with no names, no sort is added.
        /// </summary>
        private static List<BizMsgDTO> Listed(params string[] sortBy)
        {
            PagingOptions paging = new PagingOptions();
            sortBy.ToList().ForEach(p => paging.SortBy.Add(new SortBy(p, false)));
            return AnnouncementLogic.GetAllAnnouncement(paging, new List<Filter> { Filter.Equal("DocumentCode", "B16") }).Items;
        }

        [Test]
        public void AnnouncementIsPublishedListedChangedToppedAndDeleted()
        {
            BizMsgDTO holiday = Publish("Holiday", "假期");
            BizMsgDTO audit = Publish("Audit", "审计");
            // Closing the session after the writes makes the checks that follow read from a new
            // session, not from objects loaded in this one; the later closes serve the same
            // purpose.
            NHibernateSessionManager.Instance.Session.Close();

            // Audit was published after Holiday, yet it is expected first when sorted by Id with
            // the false flag.
            Assert.AreEqual(new[] { "Audit", "Holiday" }, Listed("Id").Select(p => p.Title).ToArray());
            BizMsgDTO read = AnnouncementLogic.GetBizMsgById(holiday.Id);
            // The description read back joins the English title and description with a colon:
            // "Holiday" and "Read me" give "Holiday: Read me". Both language rows come back with
            // it.
            Assert.AreEqual(new object[] { "Holiday: Read me", _userId, 2 }, new object[] { read.BizMsgDesc, read.CreatedUserID, read.Langs.Count });

            read.Langs.Single(p => p.LanguageCode == "en-US").BizMsgTitle = "Holidays";
            AnnouncementLogic.SaveOrCreate(read);
            // Topping Holiday puts it ahead of Audit once TopDate is the first sort key.
            AnnouncementLogic.SetTop(holiday.Id);
            NHibernateSessionManager.Instance.Session.Close();
            Assert.AreEqual(new[] { "Holidays", "Audit" }, Listed("TopDate", "Id").Select(p => p.Title).ToArray());

            // After the top is removed, the order falls back to Id order, and setting Audit
            // inactive does not take it off the list.
            AnnouncementLogic.RemoveTop(holiday.Id);
            AnnouncementLogic.UpdateAnnouncementStatus(audit.Id, StatusValues.Inactive);
            NHibernateSessionManager.Instance.Session.Close();
            Assert.AreEqual(new[] { "Audit", "Holidays" }, Listed("TopDate", "Id").Select(p => p.Title).ToArray());
            Assert.AreEqual((int)StatusValues.Inactive, AnnouncementLogic.GetBizMsgById(audit.Id).Status);

            // Delete takes several ids at once; with both gone, the unsorted B16 list is empty.
            AnnouncementLogic.Delete(new[] { holiday.Id, audit.Id });
            NHibernateSessionManager.Instance.Session.Close();
            Assert.IsEmpty(Listed());
        }
    }
}
