/*
 * Lists, loads, saves, deletes, pins and changes the status of announcements, where each message
 * owns one row per language that carries its title. Listing queries the language rows and maps
 * each back to its parent message, so caller-supplied sort and filter names are rewritten into
 * paths on the language row. Saving copies the DTO onto a new or loaded message, then matches
 * language DTOs to existing language rows by position. Every method creates its own managers, so
 * no state is shared between calls apart from the static property-name array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;
using System.Threading;
using TELRAVIK.Framework.Common.Collections;
using TELRAVIK.Framework.Common.Lookups;
using TELRAVIK.ZENSANIA.Business.Factory.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.Framework.Common.Utility;

namespace TELRAVIK.ZENSANIA.Business.BA.SCT
{
    public static class AnnouncementLogic
    {
        /// <summary>
        /// Passed as the third argument of the language-row query; its one entry matches the BizMsg
        /// property that every result is read through below.
        /// </summary>
        static readonly string[] BizMsgPropertyName = new string[]{"BizMsg"};

        public static ZENSANIAList<BizMsgDTO> GetAllAnnouncement(PagingOptions pagingOptions, List<Filter> filters)
        {
            BizMsgLangManager mgr = new BizMsgLangManager();
            // Sorting runs over language rows, so "Title" becomes the row's own BizMsgTitle,
            // "LanguageCode" is kept, and any other name such as "Status" becomes "BizMsg.Status".
            // The caller's SortBy entries are changed in place.
            pagingOptions.SortBy.Each(p =>
                {
                    if (p.Property == "Title")
                    {
                        p.Property = "BizMsgTitle";
                        return;
                    }

                    if (p.Property != "LanguageCode")
                    {
                        p.Property = "BizMsg."+p.Property;
                    }
                });

            // Filters get the same rewrite, again on the caller's own Filter objects; the Add
            // below also appends to the caller's list.
            filters.Each(p =>
                {
                    if (p.Name == "Title")
                    {
                        p.Name = "BizMsgTitle";
                        return;
                    }

                    if (p.Name != "LanguageCode")
                    {
                        p.Name = "BizMsg." + p.Name;
                    }
                });

            //add criteria LanguageCode = current culture
            if (filters.SingleOrDefault(p => p.Name == "LanguageCode") == null)
            {
                // Added only when the caller gave no LanguageCode filter, limiting results to the
                // thread's UI culture name, e.g. "en-US". SingleOrDefault throws if two
                // LanguageCode filters were passed.
                filters.Add(Filter.Equal("LanguageCode", Thread.CurrentThread.CurrentUICulture.Name));
            }

            var result = mgr.GetByCriteria(pagingOptions, filters, BizMsgPropertyName);
            // Each language row yields its message's DTO with Title taken from that row, so a
            // message appears once per matching row; the total count comes from the query, not
            // from this list.
            var items = result.Items.Select(p =>
                {
                    var msgDTO = BizMsgFactory.ConvertDomainToDTO(p.BizMsg);
                    msgDTO.Title = p.BizMsgTitle;
                    return msgDTO;
                }).ToList();
            var list = new ZENSANIAList<BizMsgDTO>(items);
            list.TotalRecordCount = result.TotalRecordCount;
            return list;
        }

        /// <summary>
        /// An Id of 0 marks a new message; any other Id loads the stored one to update.
        /// </summary>
        public static BizMsgDTO SaveOrCreate(BizMsgDTO msgDto)
        {
            BizMsgManager msgMgr = new BizMsgManager();
            BizMsg domain;
            if (msgDto.Id == 0)
            {
                domain = new BizMsg();
            }
            else
            {
                domain = msgMgr.LoadById(msgDto.Id);
            }

            BizMsgFactory.ConvertDTOToDomain(msgDto, domain);

            //save msg
            if (msgDto.Id == 0)
            {
                // Only a new message is saved explicitly; its generated Id is written back to the
                // DTO so the caller receives it. Changes to an existing message are persisted by
                // CommitChanges at the end.
                msgMgr.Save(domain);

                msgDto.Id = domain.Id;
            }

            //save language
            BizMsgLangManager langMgr = new BizMsgLangManager();
            // Language DTOs are matched to existing rows by index: with 2 rows and 3 DTOs, rows 0
            // and 1 are overwritten and a third row is created. Rows past the DTO count are left
            // as they are.
            int langCount = domain.BaBizmsglangs.Count;
            for (int i = 0; i < msgDto.Langs.Count; i++)
            {
                var domainLang = i < langCount ? domain.BaBizmsglangs[i] : new BizMsgLang();
                BizMsgLangFactory.ConvertDTOToDomain(msgDto.Langs[i], domainLang);
                // A row with Id 0 is new, so it is linked to the message on both sides and saved;
                // rows already stored are persisted only by the commit below.
                if (domainLang.Id == 0)
                {
                    domain.BaBizmsglangs.Add(domainLang);
                    domainLang.BizMsg = domain;
                    langMgr.Save(domainLang);
                }
            }
            msgMgr.CommitChanges();
            return msgDto;
        }

        public static void Delete(IEnumerable<Int32> announcementIds)
        {
            // Null or empty input returns before any manager is created.
            if (announcementIds == null || announcementIds.Count() == 0)
            {
                return;
            }

            BizMsgManager msgManager = new BizMsgManager();
                announcementIds.Each(p =>
                {
                    // Each id is loaded and deleted separately; no CommitChanges follows here.
                    msgManager.Delete(msgManager.LoadById(p));
                });
        }

        public static BizMsgDTO GetBizMsgById(int msgId)
        {
            var mgr = new BizMsgManager();
            var msg = mgr.LoadById(msgId);

            var msgDTO = new BizMsgDTO();
            msgDTO.Langs = new List<BizMsgLangDTO>();
            BizMsgFactory.ConvertDomainToDTO(msg, msgDTO);

            // Language DTOs are added in the message's collection order, the same order
            // SaveOrCreate uses to match them back to rows.
            foreach(BizMsgLang itemLang in msg.BaBizmsglangs)
            {
                var langDto = new BizMsgLangDTO();
                BizMsgLangFactory.ConvertDomainToDTO(itemLang, langDto);
                msgDTO.Langs.Add(langDto);
            }

            return msgDTO;
        }

        public static void SetTop(int msgId)
        {
            var mgr = new BizMsgManager();
            var msg = mgr.LoadById(msgId);
            // Pinning stores the current local time; RemoveTop clears it to null.
            msg.TopDate = DateTime.Now;
            mgr.CommitChanges();
        }

        public static void RemoveTop(int msgId)
        {
            var mgr = new BizMsgManager();
            var msg = mgr.LoadById(msgId);
            msg.TopDate = null;
            mgr.CommitChanges();
        }

        public static void UpdateAnnouncementStatus(Int32 id, StatusValues status)
        {
            BizMsgManager mgr = new BizMsgManager();
            BizMsg msg = mgr.LoadById(id);
            // The enum is stored as its integer value and persisted through Update rather than
            // CommitChanges.
            msg.Status = Convert.ToInt32(status);
            mgr.Update(msg);
        }
    }
}
