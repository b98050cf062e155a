-- What the mappings cannot hold (PostgreSQL): the stored procedures that the managers and Logic classes call.
-- Run after the schema is built from the mappings (NHibernateSessionManager.BuildSchema); safe to run again.

-- Decimal places of a number format such as '#.##'
create or replace function FormatPlaces(Format text) returns integer language sql immutable as $$
  select coalesce(length(split_part(Format, '.', 2)), 0)
$$;

-- The user's privilege ids, joined by commas: his own, his roles', his groups' and their roles'
create or replace function GetUserPrivilege(UID integer) returns text language sql stable as $$
  select string_agg(cast(p.PrivilegeID as varchar), ',' order by p.PrivilegeID)
  from (select pu.PrivilegeID from BA_PrivilegeUser pu where pu.UserID = $1
        union select pr.PrivilegeID from BA_PrivilegeRole pr join BA_RoleUser ru on ru.RoleID = pr.RoleID where ru.UserID = $1
        union select pg.PrivilegeID from BA_PrivilegeUserGroup pg join BA_UserUserGroup ug on ug.UserGroupID = pg.UserGroupID where ug.UserID = $1
        union select pr.PrivilegeID from BA_PrivilegeRole pr join BA_RoleUserGroup rg on rg.RoleID = pr.RoleID
              join BA_UserUserGroup ug on ug.UserGroupID = rg.UserGroupID where ug.UserID = $1) p
$$;

-- The menus that the user's privileges open (and those that need none), named in the language asked
create or replace function GetMenu(UID integer, LanguageCode text)
returns table (MenuID integer, ParentMenuID integer, MenuCode text, MenuName text, URL text, ApplicationCode text,
               Grade integer, Sequence integer, IsBottom text) language sql stable as $$
  select m.MenuID, m.ParentMenuID, m.MenuCode, ln.MenuName, m.URL, m.ApplicationCode, m.Grade, m.Sequence, m.IsBottom
  from BA_Menu m
  left join BA_MenuLn ln on ln.MenuID = m.MenuID and ln.LanguageCode = $2
  left join BA_Resource r on r.ResourceID = m.ResourceID
  where r.PrivilegeID is null
     or r.PrivilegeID = any (string_to_array(GetUserPrivilege($1), ',')::integer[])
  order by m.Grade, m.Sequence, m.MenuID
$$;

-- Allocates an inventory adjustment's lines: a surplus (MMTypeCode 10) adds stock and takes none; any other
-- takes its base quantity from the item's stock summaries in the storage area (lot and location when given),
-- first in first out, net of what open adjustment and transfer lines (status 10, 51, 52) already hold.
-- Answers ErrorCode 0, or 1 with the shortfall, and then allocates nothing.
create or replace function AllocateAdjustmentItem(InvAdjustmentID integer, QtyFormat text, UserID integer)
returns table (ErrorCode integer, ErrorMessage text) language plpgsql as $$
#variable_conflict use_column
declare
  adj IM_InvAdjustment%rowtype;
  line IM_InvAdjustmentDetail%rowtype;
  summary record;
  need numeric;
  take numeric;
  ratio numeric;
begin
  select * into adj from IM_InvAdjustment a where a.InvAdjustmentID = AllocateAdjustmentItem.InvAdjustmentID;
  delete from IM_InvAdjustmentAllocDetail a where a.InvAdjustmentID = adj.InvAdjustmentID;
  begin
    for line in select * from IM_InvAdjustmentDetail d where d.InvAdjustmentID = adj.InvAdjustmentID order by d.LineNumber loop
      ratio := case when coalesce(line.BaseQty, 0) = 0 then 1 else line.Qty / line.BaseQty end;
      if adj.MMTypeCode = 10 then
        insert into IM_InvAdjustmentAllocDetail (InvAdjustmentID, InvAdjustmentDetailID, ItemID, StdItemID, StorageAreaID,
          LocationCode, LotNo, Qty, BaseQty, UMCode, CreatedUserID, UpdatedUserID, CreatedDate, UpdatedDate)
        values (adj.InvAdjustmentID, line.InvAdjustmentDetailID, line.ItemID, line.StdItemID,
          coalesce(line.StorageAreaID, adj.StorageAreaID), line.LocationCode, line.LotNo, line.Qty, line.BaseQty, line.UMCode,
          AllocateAdjustmentItem.UserID, AllocateAdjustmentItem.UserID, now(), now());
        continue;
      end if;
      need := line.BaseQty;
      for summary in
        select s.InvSummaryID, s.LotNo, s.LocationCode, s.BalanceQty
               - coalesce((select sum(o.BaseQty) from IM_InvAdjustmentAllocDetail o
                           join IM_InvAdjustmentDetail od on od.InvAdjustmentDetailID = o.InvAdjustmentDetailID
                           where o.InvSummaryID = s.InvSummaryID and od.LineStatus in (10, 51, 52)), 0)
               - coalesce((select sum(o.BaseQty) from IM_InvTransferOutAllocDetail o
                           join IM_InvTransferDetail od on od.InvTransferDetailID = o.InvTransferDetailID
                           where o.InvSummaryID = s.InvSummaryID and od.LineStatus in (10, 51, 52)), 0) as Available
        from IM_InvSummary s
        where s.EntityID = adj.EntityID and s.ItemID = line.ItemID
          and s.StorageAreaID = coalesce(line.StorageAreaID, adj.StorageAreaID)
          and (coalesce(line.LotNo, '') = '' or s.LotNo = line.LotNo)
          and (coalesce(line.LocationCode, '') = '' or s.LocationCode = line.LocationCode)
        order by s.CheckInDate, s.InvSummaryID
      loop
        exit when need <= 0;
        continue when summary.Available <= 0;
        take := least(need, summary.Available);
        insert into IM_InvAdjustmentAllocDetail (InvAdjustmentID, InvAdjustmentDetailID, InvSummaryID, ItemID, StdItemID,
          StorageAreaID, LocationCode, LotNo, Qty, BaseQty, UMCode, CreatedUserID, UpdatedUserID, CreatedDate, UpdatedDate)
        values (adj.InvAdjustmentID, line.InvAdjustmentDetailID, summary.InvSummaryID, line.ItemID, line.StdItemID,
          coalesce(line.StorageAreaID, adj.StorageAreaID), summary.LocationCode, summary.LotNo, take * ratio, take, line.UMCode,
          AllocateAdjustmentItem.UserID, AllocateAdjustmentItem.UserID, now(), now());
        need := need - take;
      end loop;
      if need > 0 then
        raise exception 'Line %: % short of %', line.LineNumber,
          round(need * ratio, FormatPlaces(AllocateAdjustmentItem.QtyFormat)), round(line.Qty, FormatPlaces(AllocateAdjustmentItem.QtyFormat));
      end if;
    end loop;
  exception when raise_exception then
    return query select 1, SQLERRM;
    return;
  end;
  return query select 0, cast(null as text);
end
$$;

-- Allocates an inventory transfer's open lines (InvTransferLogic.AllocateTransferOut): each takes its base quantity from the
-- item's stock summaries in the storage area it leaves (lot when given), first in first out, net of what open adjustment
-- and transfer lines already hold, and is then allocated (51). A shortfall raises an error and allocates nothing.
create or replace function AllocateTransferItem(InvTransferID integer, QtyFormat text, UserID integer)
returns integer language plpgsql as $$
#variable_conflict use_column
declare
  tr IM_InvTransfer%rowtype;
  line IM_InvTransferDetail%rowtype;
  summary record;
  need numeric;
  take numeric;
  ratio numeric;
begin
  select * into tr from IM_InvTransfer t where t.InvTransferID = AllocateTransferItem.InvTransferID;
  for line in select * from IM_InvTransferDetail d where d.InvTransferID = tr.InvTransferID and d.LineStatus = 10 order by d.LineNumber loop
    delete from IM_InvTransferOutAllocDetail a where a.InvTransferDetailID = line.InvTransferDetailID;
    ratio := case when coalesce(line.BaseQty, 0) = 0 then 1 else line.Qty / line.BaseQty end;
    need := line.BaseQty;
    for summary in
      select s.InvSummaryID, s.LotNo, s.LocationCode, s.BalanceQty
             - coalesce((select sum(o.BaseQty) from IM_InvAdjustmentAllocDetail o
                         join IM_InvAdjustmentDetail od on od.InvAdjustmentDetailID = o.InvAdjustmentDetailID
                         where o.InvSummaryID = s.InvSummaryID and od.LineStatus in (10, 51, 52)), 0)
             - coalesce((select sum(o.BaseQty) from IM_InvTransferOutAllocDetail o
                         join IM_InvTransferDetail od on od.InvTransferDetailID = o.InvTransferDetailID
                         where o.InvSummaryID = s.InvSummaryID and od.LineStatus in (10, 51, 52)), 0) as Available
      from IM_InvSummary s
      where s.EntityID = coalesce(tr.FromID, tr.EntityID) and s.ItemID = line.ItemID and s.StorageAreaID = tr.FromStorageAreaID
        and (coalesce(line.LotNo, '') = '' or s.LotNo = line.LotNo)
      order by s.CheckInDate, s.InvSummaryID
    loop
      exit when need <= 0;
      continue when summary.Available <= 0;
      take := least(need, summary.Available);
      insert into IM_InvTransferOutAllocDetail (InvTransferID, InvTransferDetailID, InvSummaryID, ItemID, StdItemID, StorageAreaID,
        LocationCode, LotNo, Qty, BaseQty, UMCode, CreatedUserID, UpdatedUserID, CreatedDate, UpdatedDate)
      values (tr.InvTransferID, line.InvTransferDetailID, summary.InvSummaryID, line.ItemID, line.StdItemID, tr.FromStorageAreaID,
        summary.LocationCode, summary.LotNo, take * ratio, take, line.UMCode,
        AllocateTransferItem.UserID, AllocateTransferItem.UserID, now(), now());
      need := need - take;
    end loop;
    if need > 0 then
      raise exception 'Line %: % short of %', line.LineNumber,
        round(need * ratio, FormatPlaces(AllocateTransferItem.QtyFormat)), round(line.Qty, FormatPlaces(AllocateTransferItem.QtyFormat));
    end if;
    update IM_InvTransferDetail d set LineStatus = 51 where d.InvTransferDetailID = line.InvTransferDetailID;
  end loop;
  return 0;
end
$$;

-- What a document line may still take from each stock summary of an item in a storage area (lot and location when given),
-- in base units, net of what open adjustment and transfer lines hold, the line's own allocation (TypeID, of a document of
-- type Type: 200 adjustment, 201 transfer) left out (InvItemAllocLogic.GetAvailableQty)
-- (its rows a type of their own: the columns are named like the parameters)
do $$ begin
  if not exists (select 1 from pg_type where typname = 'availableinventory') then
    create type AvailableInventory as (InvSummaryID integer, ItemID integer, StorageAreaID integer, LocationCode text, LotNo text, AvailableQty numeric);
  end if;
end $$;
create or replace function GetAvailableInventory(EntityID integer, ItemID integer, StorageAreaID integer, LocationCode text,
  LotNo text, QtyFormat text, Type integer, TypeID integer)
returns setof AvailableInventory language sql stable as $$
  select s.InvSummaryID, s.ItemID, s.StorageAreaID, cast(s.LocationCode as text), cast(s.LotNo as text), round(s.BalanceQty
         - coalesce((select sum(o.BaseQty) from IM_InvAdjustmentAllocDetail o
                     join IM_InvAdjustmentDetail od on od.InvAdjustmentDetailID = o.InvAdjustmentDetailID
                     where o.InvSummaryID = s.InvSummaryID and od.LineStatus in (10, 51, 52)
                       and not ($7 = 200 and od.InvAdjustmentDetailID = $8)), 0)
         - coalesce((select sum(o.BaseQty) from IM_InvTransferOutAllocDetail o
                     join IM_InvTransferDetail od on od.InvTransferDetailID = o.InvTransferDetailID
                     where o.InvSummaryID = s.InvSummaryID and od.LineStatus in (10, 51, 52)
                       and not ($7 = 201 and od.InvTransferDetailID = $8)), 0), FormatPlaces($6))
  from IM_InvSummary s
  where s.EntityID = $1 and s.ItemID = $2 and s.StorageAreaID = $3
    and (coalesce($4, '') = '' or s.LocationCode = $4) and (coalesce($5, '') = '' or s.LotNo = $5)
  order by s.CheckInDate, s.InvSummaryID
$$;

-- Books one allocation into the stock: a receipt (InvSummaryID 0 or none) opens a stock summary, an issue (Qty below 0)
-- takes from its summary; the item's balance in the storage area and the journal follow.
create or replace function PostInventory(EntityID integer, ItemID integer, StdItemID integer, StorageAreaID integer, LotNo text,
  LocationCode text, SummaryID integer, Qty numeric, DocTypeCode integer, DocumentCode text, DocumentID integer,
  DocumentDetailID integer, MMTypeCode integer, UserID integer)
returns void language plpgsql as $$
declare
  summary integer := nullif(SummaryID, 0);
begin
  if Qty > 0 then
    insert into IM_InvSummary (EntityID, ItemID, StdItemID, StorageAreaID, LotNo, LocationCode, CheckInDate, InQty, OutQty, BalanceQty,
      DocTypeCode, DocumentCode, DocumentID, DocumentDetailID, MMTypeCode, CreatedUserID, UpdatedUserID, CreatedDate, UpdatedDate)
    values ($1, $2, $3, $4, $5, $6, now(), Qty, 0, Qty, $9, $10, $11, $12, $13, UserID, UserID, now(), now())
    returning InvSummaryID into summary;
  else
    update IM_InvSummary s set OutQty = s.OutQty - Qty, BalanceQty = s.BalanceQty + Qty, UpdatedDate = now() where s.InvSummaryID = summary;
  end if;
  update IM_InvBalance b set InQty = b.InQty + greatest(Qty, 0), OutQty = b.OutQty + greatest(-Qty, 0), BalanceQty = b.BalanceQty + Qty,
    UpdatedDate = now() where b.EntityID = $1 and b.ItemID = $2 and b.StorageAreaID = $4;
  if not found then
    insert into IM_InvBalance (EntityID, ItemID, StdItemID, StorageAreaID, InQty, OutQty, BalanceQty, CreatedUserID, UpdatedUserID, CreatedDate, UpdatedDate)
    values ($1, $2, $3, $4, greatest(Qty, 0), greatest(-Qty, 0), Qty, UserID, UserID, now(), now());
  end if;
  insert into IM_InvJournal (InvSummaryID, EntityID, ItemID, StdItemID, StorageAreaID, LotNo, LocationCode, DocumentDate, PostDate,
    DocTypeCode, DocumentCode, DocumentID, DocumentDetailID, MMTypeCode, InQty, OutQty, CreatedUserID, UpdatedUserID, CreatedDate, UpdatedDate)
  values (summary, $1, $2, $3, $4, $5, $6, now(), now(), $9, $10, $11, $12, $13, greatest(Qty, 0), greatest(-Qty, 0), UserID, UserID, now(), now());
end
$$;

-- Posts a document into the stock (InvItemAllocLogic.UpdateInventory): an adjustment (Type 200) books its allocations in
-- (surplus, MMTypeCode 10) or out; a transfer (201) books its out allocations out of the storage area it leaves and its in
-- allocations into the storage area it enters. Its lines and the document are then complete (80).
create or replace function UpdateInventory(Type integer, TypeID integer, UserID integer)
returns integer language plpgsql as $$
declare
  doc record;
  a record;
begin
  if Type = 200 then
    select * into doc from IM_InvAdjustment d where d.InvAdjustmentID = TypeID;
    for a in select * from IM_InvAdjustmentAllocDetail x where x.InvAdjustmentID = TypeID loop
      perform PostInventory(doc.EntityID, a.ItemID, a.StdItemID, a.StorageAreaID, a.LotNo, a.LocationCode, a.InvSummaryID,
        case when doc.MMTypeCode = 10 then a.BaseQty else -a.BaseQty end, 200, doc.InvAdjustmentCode, TypeID, a.InvAdjustmentDetailID, doc.MMTypeCode, UserID);
    end loop;
    update IM_InvAdjustmentDetail d set LineStatus = 80 where d.InvAdjustmentID = TypeID;
    update IM_InvAdjustment d set Status = 80, PostDate = now() where d.InvAdjustmentID = TypeID;
  elsif Type = 201 then
    select * into doc from IM_InvTransfer d where d.InvTransferID = TypeID;
    for a in select * from IM_InvTransferOutAllocDetail x where x.InvTransferID = TypeID loop
      perform PostInventory(coalesce(doc.FromID, doc.EntityID), a.ItemID, a.StdItemID, a.StorageAreaID, a.LotNo, a.LocationCode, a.InvSummaryID,
        -a.BaseQty, 201, doc.InvTransferCode, TypeID, a.InvTransferDetailID, doc.MMTypeCode, UserID);
    end loop;
    for a in select * from IM_InvTransferInAllocDetail x where x.InvTransferID = TypeID loop
      perform PostInventory(coalesce(doc.ToID, doc.EntityID), a.ItemID, a.StdItemID, coalesce(doc.ToStorageAreaID, a.StorageAreaID), a.LotNo, a.LocationCode, 0,
        a.BaseQty, 201, doc.InvTransferCode, TypeID, a.InvTransferDetailID, doc.MMTypeCode, UserID);
    end loop;
    update IM_InvTransferDetail d set LineStatus = 80 where d.InvTransferID = TypeID;
    update IM_InvTransfer d set Status = 80, PostDate = now() where d.InvTransferID = TypeID;
  else
    raise exception 'Document type % is not posted here', Type;
  end if;
  return 0;
end
$$;

-- The unit price at which a seller sells an item to a buyer: the price list of the seller in that currency that
-- applies today (the buyer's own before the general ones, then by priority), its line for the item (before the
-- standard item's) and unit with the highest minimum quantity not above the quantity; else the seller's list price.
create or replace function GetItemPrice(SellerID integer, BuyerID integer, StdItemID integer, ItemID integer, UMCode text,
  CurrencyCode text, Qty numeric, PriceFormat text, QtyFormat text)
returns table (UnitPrice numeric) language plpgsql stable as $$
#variable_conflict use_column
declare
  price numeric;
begin
  select d.Value into price
  from SD_PriceList l join SD_PriceListDetail d on d.PriceListID = l.PriceListID
  where l.OwnerEntityID = GetItemPrice.SellerID and l.CurrencyCode = GetItemPrice.CurrencyCode and l.Status <> 0
    and (coalesce(l.CustomerID, 0) = 0 or l.CustomerID = GetItemPrice.BuyerID)
    and current_date between coalesce(cast(l.BeginDate as date), current_date) and coalesce(cast(l.EndDate as date), current_date)
    and (d.ItemID = GetItemPrice.ItemID or (d.ItemID is null and d.StdItemID = GetItemPrice.StdItemID))
    and (coalesce(d.UMCode, '') = '' or d.UMCode = GetItemPrice.UMCode)
    and coalesce(d.MinQty, 0) <= GetItemPrice.Qty
  order by coalesce(l.CustomerID, 0) = GetItemPrice.BuyerID desc, l.Priority, d.ItemID is null, d.MinQty desc nulls last
  limit 1;
  if price is null then
    select s.ListPrice into price from BA_ItemSalesData s
    where s.EntityID = GetItemPrice.SellerID and (s.ItemID = GetItemPrice.ItemID or (s.ItemID is null and s.StdItemID = GetItemPrice.StdItemID))
    order by s.ItemID nulls last
    limit 1;
  end if;
  return query select round(coalesce(price, 0), FormatPlaces(GetItemPrice.PriceFormat));
end
$$;

-- The next code of a document's field (UtilityLogic.GenerateFlexCode): the field's code definition of the entity, else of
-- its business group, else the global one (entity 1), joins its segments in their order with its separator. A segment's
-- ValueSource: 10 its SegmentValue; 20 today in the to_char pattern SegmentValue (e.g. YYMMDD); 30 the parameter named
-- SegmentValue of paramlist (<root><param Name="value" .../></root>); 40 the next number of its sequence, zero-padded to
-- SegmentWidth. A sequence counts per entity (ScopeType 1; else one count for all) and, with IncludeSegment 1, per text of
-- the segments before it; past MaxValue (when above 0) it starts again at StartValue if IsCycle is Y.
-- Answers ErrorCode 0 and the code; 1 when the field has no code definition, 2 when its sequence is used up.
create or replace function GetFlexCode(DocTypeName text, FieldName text, EntityID integer, languagecode text, paramlist text)
returns table (ErrorCode integer, FlexCode text) language plpgsql as $$
#variable_conflict use_column
declare
  flex record;
  segment record;
  seq record;
  code text := '';
  part text;
  scope integer;
  prefix text;
  number bigint;
  valueId integer;
begin
  select f.FlexCodeID, f.Separator into flex from BA_FlexCode f
  where f.DocTypeName = GetFlexCode.DocTypeName and f.FieldName = GetFlexCode.FieldName
    and f.EntityID in (GetFlexCode.EntityID, (select e.BGID from BA_Entity e where e.EntityID = GetFlexCode.EntityID), 1)
  order by f.EntityID = GetFlexCode.EntityID desc, f.EntityID = 1
  limit 1;
  if flex.FlexCodeID is null then
    return query select 1, cast(null as text);
    return;
  end if;
  for segment in select s.* from BA_FlexCodeSegment s where s.FlexCodeID = flex.FlexCodeID order by s.SegmentNo loop
    if segment.ValueSource = 20 then
      part := to_char(current_date, segment.SegmentValue);
    elsif segment.ValueSource = 30 then
      part := cast((xpath('/root/param/@' || segment.SegmentValue, cast(GetFlexCode.paramlist as xml)))[1] as text);
    elsif segment.ValueSource = 40 then
      select q.* into seq from BA_FlexCodeSequence q where q.FlexCodeSegmentID = segment.FlexCodeSegmentID limit 1;
      scope := case when seq.ScopeType = 1 then GetFlexCode.EntityID end;
      prefix := case when seq.IncludeSegment = 1 then code else '' end;
      select v.FlexCodeSequenceValueID, v.NextVal into valueId, number from BA_FlexCodeSequenceValue v
      where v.FlexCodeSequenceID = seq.FlexCodeSequenceID and v.EntityID is not distinct from scope and v.SegmentStr = prefix
      for update;
      if valueId is null then
        number := seq.StartValue;
        insert into BA_FlexCodeSequenceValue (SegmentStr, NextVal, EntityID, FlexCodeSequenceID)
        values (prefix, number, scope, seq.FlexCodeSequenceID) returning FlexCodeSequenceValueID into valueId;
      end if;
      if seq.MaxValue > 0 and number > seq.MaxValue then
        if seq.IsCycle is distinct from 'Y' then
          return query select 2, cast(null as text);
          return;
        end if;
        number := seq.StartValue;
      end if;
      update BA_FlexCodeSequenceValue set NextVal = number + seq.Increments where FlexCodeSequenceValueID = valueId;
      part := lpad(cast(number as text), greatest(segment.SegmentWidth, length(cast(number as text))), '0');
    else
      part := segment.SegmentValue;
    end if;
    code := code || case when code = '' then '' else coalesce(flex.Separator, '') end || coalesce(part, '');
  end loop;
  return query select 0, code;
end
$$;

-- Every row gets its version stamp when it is inserted, however it is inserted (as SQL Server's rowversion); rows that
-- an earlier run left without one get theirs
create sequence if not exists RowVersion;
do $$ declare t record; begin
  for t in select c.table_name from information_schema.columns c join information_schema.tables b using (table_schema, table_name)
           where c.table_schema = current_schema() and c.column_name = 'version' and c.data_type = 'bytea' and b.table_type = 'BASE TABLE' loop
    execute format('alter table %I alter column version set default int8send(nextval(''RowVersion''))', t.table_name);
    execute format('update %I set version = default where version is null', t.table_name);
  end loop;
end $$;

-- Fixed rows: BA.SCT
-- Languages (a new unit of measure is kept once per language)
insert into BA_GlobalLanguageCode (GlobalLanguageCodeID, LanguageName)
select v.id, v.name from (values ('zh-CN', '中文(简体)'), ('en-US', 'English')) v(id, name)
where not exists (select 1 from BA_GlobalLanguageCode l where l.GlobalLanguageCodeID = v.id);

-- Movement types (MMType): surplus, loss, transfer, split
insert into BA_MovementType (MMTypeCode, LanguageCode, MMTypeName, IOFlag, ShortName)
select v.code, v.lang, v.name, v.io, v.short from (values
  (10, 'zh-CN', '报溢', 'I', '溢'), (10, 'en-US', 'Surplus', 'I', 'SUR'),
  (20, 'zh-CN', '报损', 'O', '损'), (20, 'en-US', 'Loss', 'O', 'LOS'),
  (50, 'zh-CN', '移库', 'T', '移'), (50, 'en-US', 'Transfer', 'T', 'TRF'),
  (60, 'zh-CN', '拆零', 'T', '拆'), (60, 'en-US', 'Split', 'T', 'SPL')) v(code, lang, name, io, short)
where not exists (select 1 from BA_MovementType m where m.MMTypeCode = v.code and m.LanguageCode = v.lang);

-- The values an option may take: LOT_CONTROL
insert into BA_OptionValueSource (LanguageCode, OptionName, OptionValue, Description)
select v.lang, v.name, v.value, v.description from (values
  ('zh-CN', 'LOT_CONTROL', 'Y', '批号管理'), ('zh-CN', 'LOT_CONTROL', 'N', '不管理批号'),
  ('en-US', 'LOT_CONTROL', 'Y', 'Lot controlled'), ('en-US', 'LOT_CONTROL', 'N', 'No lot control')) v(lang, name, value, description)
where not exists (select 1 from BA_OptionValueSource o where o.LanguageCode = v.lang and o.OptionName = v.name and o.OptionValue = v.value);

-- Dictionary types (DictionaryType) that the KPIs name
insert into BA_DictionaryType (DictionaryTypeID, DictionaryTypeName, IsSystem)
select v.id, v.name, 'N' from (values ('155', 'KPI类型'), ('156', '值类型')) v(id, name)
where not exists (select 1 from BA_DictionaryType t where t.DictionaryTypeID = v.id);

-- Currencies
insert into BA_GlobalCurrencyCode (CurrencyCode, LanguageCode, CurrencyName)
select v.code, v.lang, v.name from (values
  ('CNY', 'zh-CN', '人民币'), ('CNY', 'en-US', 'Renminbi'), ('USD', 'zh-CN', '美元'), ('USD', 'en-US', 'US Dollar'),
  ('EUR', 'zh-CN', '欧元'), ('EUR', 'en-US', 'Euro')) v(code, lang, name)
where not exists (select 1 from BA_GlobalCurrencyCode c where c.CurrencyCode = v.code and c.LanguageCode = v.lang);

-- Modules of the application
insert into BA_Module (ApplicationCode, ModuleCode, ModuleName)
select 'ZENSANIA', v.code, v.name from (values ('BA', '基础资料'), ('IM', '库存管理'), ('PU', '采购管理'), ('SD', '销售管理'),
  ('QM', '质量管理'), ('FI', '财务管理')) v(code, name)
where not exists (select 1 from BA_Module m where m.ApplicationCode = 'ZENSANIA' and m.ModuleCode = v.code);

-- Channels of the message center (home page)
insert into BA_MsgCenterChannel (MsgCenterChannelType, MsgCenterChannelName)
select v.type, v.name from (values (1, '公告'), (2, '待办'), (3, '消息')) v(type, name)
where not exists (select 1 from BA_MsgCenterChannel c where c.MsgCenterChannelType = v.type);
-- The default user (0, left out of the user lists by their Id > 0 filters) and its home settings, which a user
-- without settings of his own is given (MyHomeSettingLogic.GetMyHomeSettings)
insert into BA_User (UserID, UserName, FullName, Status, CreatedDate, UpdatedDate)
select 0, 'default', 'Default', 28, now(), now() where not exists (select 1 from BA_User u where u.UserID = 0);
insert into BA_MyHomeSetting (UUserID, MsgCenterChannelID, IsOn, ColNum, RowNum)
select 0, c.MsgCenterChannelID, 'Y', 1, c.MsgCenterChannelType from BA_MsgCenterChannel c
where c.MsgCenterChannelType in (1, 2, 3)
  and not exists (select 1 from BA_MyHomeSetting h where h.UUserID = 0 and h.MsgCenterChannelID = c.MsgCenterChannelID);

-- Material types
insert into BA_MaterialType (MaterialTypeCode, LanguageCode, MaterialTypeName, InvAttrType, ItemRoleType, IsLotControl, IsSerialControl)
select v.code, v.lang, v.name, 0, 0, v.lot, 'N' from (values
  ('RM', 'zh-CN', '原材料', 'Y'), ('RM', 'en-US', 'Raw material', 'Y'), ('FG', 'zh-CN', '成品', 'N'), ('FG', 'en-US', 'Finished goods', 'N')) v(code, lang, name, lot)
where not exists (select 1 from BA_MaterialType m where m.MaterialTypeCode = v.code and m.LanguageCode = v.lang);

-- Item attributes (Attr1, Attr2) that item families choose from
insert into BA_AttrSetting (AttrNo, AttrDisplayName, ValueType, Status)
select v.no, v.name, 0, 41 from (values (1, '颜色'), (2, '尺码')) v(no, name)
where not exists (select 1 from BA_AttrSetting a where a.AttrNo = v.no);

-- Main types of business messages: to-do notices (1) and approval messages (2) that the workflow writes, announcements (3)
insert into BA_BizMsgMainType (BizMsgMainTypeID, BizMsgMainTypeName, BizMsgMainTypeDesc)
select v.id, v.name, v.description from (values (1, '待办', 'To-do notice'), (2, '审批消息', 'Approval message'), (3, '公告', 'Announcement')) v(id, name, description)
where not exists (select 1 from BA_BizMsgMainType t where t.BizMsgMainTypeID = v.id);
select setval(pg_get_serial_sequence('BA_BizMsgMainType', 'bizmsgmaintypeid'), (select max(BizMsgMainTypeID) from BA_BizMsgMainType));

-- Fixed rows: BA.UPM
-- The privileges, which no call creates: those below 100 are the system's own and are never offered to roles, groups
-- or users; a privilege's parent groups it. The id sequence goes on after the last one.
insert into BA_Privilege (PrivilegeID, PrivilegeCode, PrivilegeType, PrivilegeName, ParentPrivPrivilegeID)
select v.* from (values
    (1, 'SYS', 0, 'System administration', null),
    (101, 'UPM', 0, 'Users and rights', null),
    (102, 'UPM.USER', 1, 'Users', 101),
    (103, 'UPM.ROLE', 1, 'Roles and privileges', 101)) v (PrivilegeID, PrivilegeCode, PrivilegeType, PrivilegeName, ParentPrivPrivilegeID)
where not exists (select 1 from BA_Privilege p where p.PrivilegeID = v.PrivilegeID);
select setval(pg_get_serial_sequence('ba_privilege', 'privilegeid'), (select max(PrivilegeID) from BA_Privilege));

-- The organisation structure of a business group: the group and the entities under it (by parent), each after its
-- parent, with its level (the group is 1).
create or replace function GetOrgStructure(BGID integer)
returns table (EntityID integer, ParentEntityID integer, EntityCode text, EntityName text, EntityType integer, Level integer)
language sql stable as $$
  with recursive tree as (
    select e.EntityID, cast(null as integer) as ParentEntityID, e.EntityCode, e.EntityName, e.EntityType, 1 as Level,
           array[e.EntityID] as Path
    from BA_Entity e where e.EntityID = $1
    union all
    select e.EntityID, e.ParentID, e.EntityCode, e.EntityName, e.EntityType, t.Level + 1, t.Path || e.EntityID
    from BA_Entity e join tree t on e.ParentID = t.EntityID
    where e.BGID = $1 and e.EntityID <> all (t.Path)
  )
  select t.EntityID, t.ParentEntityID, t.EntityCode, t.EntityName, t.EntityType, t.Level from tree t order by t.Path
$$;

-- Fixed rows: BA.OS and BA.DSCM
-- Payment terms (organisations name one)
insert into FI_PaymentTerm (PaymentTermCode, PaymentTermName)
select v.Code, v.Name from (values ('CASH', 'Cash'), ('NET30', '30 days net')) v (Code, Name)
where not exists (select 1 from FI_PaymentTerm t where t.PaymentTermCode = v.Code);
-- Statuses of warehouses and storage areas
insert into BA_Status (StatusCode, StatusName, LanguageCode)
select v.Code, v.Name, v.Lang from (values (41, 'Active', 'en-US'), (41, '启用', 'zh-CN'), (28, 'Inactive', 'en-US'), (28, '停用', 'zh-CN')) v (Code, Name, Lang)
where not exists (select 1 from BA_Status s where s.StatusCode = v.Code and s.LanguageCode = v.Lang);
insert into BA_StatusMapping (StatusCode, DocTypeCode)
select v.Code, 101 from (values (41), (28)) v (Code)
where not exists (select 1 from BA_StatusMapping m where m.StatusCode = v.Code and m.DocTypeCode = 101);
-- The platform's own entity (1), whose users are the super administrators and whose options are the templates an
-- entity takes when it is initialised, and the administrators' role (2) that an initialised group is given
insert into BA_Entity (EntityID, EntityCode, EntityName, ShortName, EntityType, PCCode, Grade, IsBottom, Status, SolutionType, InitFlag, BGID, CreatedDate, UpdatedDate)
select 1, 'SYSTEM', 'System', 'System', 0, 0, 0, false, 41, 0, '00000000', 1, now(), now()
where not exists (select 1 from BA_Entity e where e.EntityID = 1);
select setval(pg_get_serial_sequence('BA_Entity', 'entityid'), (select max(EntityID) from BA_Entity));
insert into BA_Role (RoleID, RoleCode, RoleName, Status, EntityID, CreatedDate, UpdatedDate)
select 2, 'ADMIN', 'Administrators', 41, 1, now(), now()
where not exists (select 1 from BA_Role r where r.RoleID = 2);
select setval(pg_get_serial_sequence('BA_Role', 'roleid'), (select max(RoleID) from BA_Role));

-- Fixed rows: PDM, WF, HR, FI, APM
-- Document types (010 Lookups.DocumentTypes), named in each language (DocumentTypeLogic.GetDocumentByCode)
insert into BA_DocumentType (DocTypeCode, DocTypeName, LanguageCode)
select v.Code, v.Name, v.Lang from (values
  (101, 'Warehouse', 'en-US'), (101, '仓库', 'zh-CN'),
  (102, 'Announcement', 'en-US'), (102, '公告', 'zh-CN'),
  (200, 'Inventory Adjustment', 'en-US'), (200, '库存调整单', 'zh-CN'),
  (201, 'Inventory Transfer', 'en-US'), (201, '库存转移单', 'zh-CN'),
  (202, 'Physical Count Slip', 'en-US'), (202, '盘点单', 'zh-CN'),
  (203, 'Purchase Requisition', 'en-US'), (203, '申购单', 'zh-CN'),
  (204, 'Purchase Order', 'en-US'), (204, '采购订单', 'zh-CN'),
  (205, 'Goods Receipt', 'en-US'), (205, '收货单', 'zh-CN'),
  (206, 'Purchase Return', 'en-US'), (206, '采购退货单', 'zh-CN'),
  (207, 'Offer', 'en-US'), (207, '报价单', 'zh-CN'),
  (208, 'Inspection', 'en-US'), (208, '检验单', 'zh-CN')) v(Code, Name, Lang)
where not exists (select 1 from BA_DocumentType d where d.DocTypeCode = v.Code and d.LanguageCode = v.Lang);
-- Role ids up to 100 are the system's (none offered in the authorities): the roles that users make start at 101.
select setval(pg_get_serial_sequence('ba_role', 'roleid'), greatest(100, (select max(RoleID) from BA_Role)));
-- So are user ids up to 100 (a user group's approvers and members are the users above 100): the users that people make start at 101.
select setval(pg_get_serial_sequence('ba_user', 'userid'), greatest(100, (select max(UserID) from BA_User)));
-- Fixed rows: SD and QM
-- Dictionary types of the inspection groups that solutions are assigned to (DictionaryType.InspectionGroupCode) and of the
-- inspections' types and methods, whose default entries a generated inspection takes (QM_Inspection_Type, QM_Inspection_Method)
insert into BA_DictionaryType (DictionaryTypeID, DictionaryTypeName, IsSystem)
select v.id, v.name, 'N' from (values ('108', '检验组'), ('109', '检验类型'), ('110', '检验方式')) v(id, name)
where not exists (select 1 from BA_DictionaryType t where t.DictionaryTypeID = v.id);

-- Fixed rows: IM
-- Statuses of the document lines that hold stock (open, allocated, partly allocated), which the occupied detail names
insert into BA_Status (StatusCode, StatusName, LanguageCode)
select v.Code, v.Name, v.Lang from (values (10, 'Open', 'en-US'), (10, '打开', 'zh-CN'), (51, 'Allocated', 'en-US'), (51, '已分配', 'zh-CN'),
  (52, 'Partly allocated', 'en-US'), (52, '部分分配', 'zh-CN')) v (Code, Name, Lang)
where not exists (select 1 from BA_Status s where s.StatusCode = v.Code and s.LanguageCode = v.Lang);

-- The system's LOT_CONTROL (warehouse level): no lot control where an entity and its group set none (ProdDataLogic.GetItemInfoByEntity)
insert into BA_Option (OptionType, OptionName, RW, IsRequired, OptionLevel, OptionValueType, DefaultValue, Descriptions, OptionValue, EntityID, CreatedUserID, CreatedDate, UpdatedUserID, UpdatedDate)
select 'SCT', 'LOT_CONTROL', 'RW', 'Y', 30, 0, 'N', 'Lot control', 'N', 1, 0, now(), 0, now()
where not exists (select 1 from BA_Option o where o.OptionName = 'LOT_CONTROL' and o.EntityID = 1);

-- Fixed rows: PU
-- The step between the line numbers of an order that purchase plans make (PurchaseLogic.CreateOrder), global
insert into BA_Option (OptionType, OptionName, RW, IsRequired, OptionLevel, OptionValueType, DefaultValue, Descriptions, OptionValue, EntityID, CreatedUserID, CreatedDate, UpdatedUserID, UpdatedDate)
select 'SCT', 'LINE_NUMBER_INCREMENT', 'RW', 'Y', 10, 0, '10', 'Line number increment', '10', 1, 0, now(), 0, now()
where not exists (select 1 from BA_Option o where o.OptionName = 'LINE_NUMBER_INCREMENT' and o.EntityID = 1);
-- The system's sales (1) and purchase (2) order types, which the orders made from purchase plans take (PurchaseLogic.GenOrder)
insert into SD_OrderType (OrderTypeID, OrderTypeCode, OrderTypeName, OrderRoleType, SystemFlag, Status)
select v.id, v.code, v.name, v.role, 'Y', 0 from (values (1, 'SO', 'Sales order', 1), (2, 'PO', 'Purchase order', 2)) v(id, code, name, role)
where not exists (select 1 from SD_OrderType t where t.OrderTypeID = v.id);
select setval(pg_get_serial_sequence('sd_ordertype', 'ordertypeid'), greatest(2, (select max(OrderTypeID) from SD_OrderType)));
-- Dictionary types of the work group types (104), the purchasing groups (105) and the fill priorities (106); the entries of
-- 104 are the contact roles that work groups take (ContactRoleTypeEnum), those of 106 the priorities (PriorityType)
insert into BA_DictionaryType (DictionaryTypeID, DictionaryTypeName, IsSystem)
select v.id, v.name, 'Y' from (values ('104', '工作组类型'), ('105', '采购组'), ('106', '优先级')) v(id, name)
where not exists (select 1 from BA_DictionaryType t where t.DictionaryTypeID = v.id);
insert into BA_Dictionary (DictionaryTypeCoDictionaryTypeID, DicValue, SeqNumber, IsDefault, Status, CreatedUserID, UpdatedUserID, CreatedDate, UpdatedDate)
select v.type, v.value, v.value, v.def, 41, 0, 0, now(), now() from (values ('104', 10, 'N'), ('104', 20, 'N'), ('106', 10, 'N'), ('106', 20, 'Y'), ('106', 30, 'N')) v(type, value, def)
where not exists (select 1 from BA_Dictionary d where d.DictionaryTypeCoDictionaryTypeID = v.type and d.DicValue = v.value);
insert into BA_DictionaryLn (DictionaryID, LanguageCode, DicName, CreatedUserID, UpdatedUserID, CreatedDate, UpdatedDate)
select d.DictionaryID, v.lang, v.name, 0, 0, now(), now() from (values
  ('104', 10, 'zh-CN', '销售'), ('104', 10, 'en-US', 'Sales'), ('104', 20, 'zh-CN', '采购'), ('104', 20, 'en-US', 'Procurement'),
  ('106', 10, 'zh-CN', '高'), ('106', 10, 'en-US', 'High'), ('106', 20, 'zh-CN', '中'), ('106', 20, 'en-US', 'Middle'),
  ('106', 30, 'zh-CN', '低'), ('106', 30, 'en-US', 'Low')) v(type, value, lang, name)
join BA_Dictionary d on d.DictionaryTypeCoDictionaryTypeID = v.type and d.DicValue = v.value
where not exists (select 1 from BA_DictionaryLn l where l.DictionaryID = d.DictionaryID and l.LanguageCode = v.lang);
