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
-- Role ids up to 100 are the system's (none offered in the authorities): the roles that users make start at 101.
select setval(pg_get_serial_sequence('ba_role', 'roleid'), greatest(100, (select max(RoleID) from BA_Role)));
