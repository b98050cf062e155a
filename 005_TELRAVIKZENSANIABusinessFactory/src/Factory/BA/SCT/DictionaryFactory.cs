/*
 * Converts dictionaries and their per-language lines between domain objects and DTOs.
 * DictionaryFactory handles the header and passes the line collection to DictionaryLnFactory in
 * both directions. The line converter never sets a line's parent, so the header converter links
 * each converted line back to its dictionary. An Id of zero or less means a new object; otherwise
 * the stored object is loaded by id.
 */
using System.Collections.Generic;
using System.Linq;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataTransferObjects.BA;
using TELRAVIK.ZENSANIA.DataAccess.BA.ManagerObjects;

namespace TELRAVIK.ZENSANIA.Business.Factory.BA.SCT
{
    public static class DictionaryFactory
    {
        public static DictionaryDTO ConvertDomainToDTO(Dictionary obj)
        {
            if (obj == null)
                return null;            

            return new DictionaryDTO
            {
                Id = obj.Id,
                DictionaryTypeCode = obj.DictionaryTypeCoDictionaryType.Id,
                DicValue = obj.DicValue,
                SeqNumber = obj.SeqNumber,
                IsDefault = obj.IsDefault,
                Status = obj.Status,
                Items = DictionaryLnFactory.ConvertDomainToDTO(obj.BaDictionarylns)
            };
        }

        public static Dictionary ConvertDTOToDomain(DictionaryDTO dto)
        {
            if (dto == null)
                return null;

            var domain = dto.Id <= 0 ? new Dictionary() : new DictionaryManager().LoadById(dto.Id);
            domain.DictionaryTypeCoDictionaryType = new DictionaryTypeManager().GetById(dto.DictionaryTypeCode);
            domain.DicValue = dto.DicValue;
            domain.IsDefault = dto.IsDefault;
            domain.SeqNumber = dto.SeqNumber;
            domain.Status = dto.Status;

            var items = DictionaryLnFactory.ConvertDTOToDomain(dto.Items);
            // A null Items list leaves the stored lines untouched. A non-null list, even an empty
            // one, replaces them all: two existing lines and a one-item list leave one line.
            if (items != null)
            {
                domain.BaDictionarylns.Clear();
                foreach (var item in items)
                {
                    // Lines loaded by id get their Dictionary reassigned here too, so every line
                    // in the collection points at this header.
                    item.Dictionary = domain;
                    domain.BaDictionarylns.Add(item);
                }
            }

            return domain;
        }
    }


    public static class DictionaryLnFactory
    {
        public static DictionaryLnDTO ConvertDomainToDTO(DictionaryLn obj)
        {
            if (obj == null)
                return null;
           
            return new DictionaryLnDTO
                {
                    Id = obj.Id,
                    DictionaryID = obj.Dictionary.Id,
                    DicName = obj.DicName,
                    Description = obj.Description,
                    LanguageCode = obj.LanguageCode
                };
        }

        public static IList<DictionaryLnDTO> ConvertDomainToDTO(IList<DictionaryLn> objs)
        {
            if (objs == null)
                return null;

            // Null in gives null out; elements map one-for-one, so a null element yields a null
            // entry.
            return objs.Select(p => ConvertDomainToDTO(p)).ToList();
        }

        public static DictionaryLn ConvertDTOToDomain(DictionaryLnDTO dto)
        {
            if (dto == null)
                return null;

            var mgr = new DictionaryLnManager();
            
            var domain = dto.Id <= 0 ? new DictionaryLn() : mgr.LoadById(dto.Id);
            domain.LanguageCode = dto.LanguageCode;
            domain.DicName = dto.DicName;
            domain.Description = dto.Description;
            
            return domain;
        }

        public static IList<DictionaryLn> ConvertDTOToDomain(IList<DictionaryLnDTO> dtos)
        {
            if (dtos == null)
                return null;

            return dtos.Select(p => ConvertDTOToDomain(p)).ToList();
        }
    }
}
