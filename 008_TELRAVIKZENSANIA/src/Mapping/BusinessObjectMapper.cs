/*
 * Builds the NHibernate by-code mapping for every class that derives from BusinessBase<T>. Tables,
 * keys and association columns are derived from type and property names, and the classes that
 * break that convention are then overridden. The constructor first registers predicates that
 * classify each type and member. It then adds Before* handlers that apply the naming rules as each
 * class, property, association and bag is mapped, and finally adds per-class customizations. The
 * handlers rely on the static helpers at the bottom, which read only reflection metadata and share
 * no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using NHibernate;
using NHibernate.Mapping.ByCode;
using TELRAVIK.Framework.DataAccess;
using TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.FI.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.IS.BusinessObjects;
using TELRAVIK.ZENSANIA.DataAccess.IM.BusinessObjects;

namespace TELRAVIK.ZENSANIA.DataAccess.Mapping
{
    /// <summary>
    /// 业务对象的映射(按约定): 表 {模块}_{类}, 主键列 {类}ID, 属性列 = 属性名,
    /// 关联列 {属性}ID (Entity 类关联如 BGEntity 为 BGID; 与同名标量属性同列时关联只读),
    /// 一对多的外键取子对象指回本类的关联列, 没有时为多对多, 中间表 {模块}_{类}{类}
    /// (实体与目录组之间为 BA_EntityCatalog)。
    /// </summary>
    public class BusinessObjectMapper : ConventionModelMapper
    {
        public BusinessObjectMapper()
        {
            // A type is an entity only if it strictly derives from BusinessBase<T>.
            // BusinessBase<T> itself and unrelated types are never mapped.
            IsEntity((type, declared) => IsBusinessObject(type));
            // A class is a root when its base class is not itself a business object, as with a
            // direct subclass of BusinessBase<int>. Deeper classes become subclasses of their
            // nearest business-object ancestor.
            IsRootEntity((type, declared) => IsBusinessObject(type) && !IsBusinessObject(type.BaseType));
            // BP and its subclasses share one table split by the discriminator set below. Every
            // other hierarchy gives each subclass its own table, joined on the key.
            IsTablePerClass((type, declared) => !typeof(BP).IsAssignableFrom(type));
            IsTablePerClassHierarchy((type, declared) => typeof(BP).IsAssignableFrom(type));
            // AccountingYear and AccountingPeriod are excluded because they get composed ids
            // below, and an ordinary Id would clash with them.
            IsPersistentId((member, declared) => member.Name == "Id" && !IsComposed(member.ReflectedType));
            // Explicitly declared members always map. Otherwise a property named after its own
            // class plus ID, compared ignoring case, is skipped because that column is already the
            // primary key. For example, User.UserId would collide with UserID unless declared with
            // its own column, as the User customization does.
            IsPersistentProperty((member, declared) => declared || (IsPersistent(member) && !string.Equals(member.Name, member.ReflectedType.Name + "ID", StringComparison.OrdinalIgnoreCase)));
            IsOneToMany((member, declared) => ElementType(member) != null && !IsManyToMany(member));
            IsManyToMany((member, declared) => ElementType(member) != null && IsManyToMany(member));
            // Every collection of business objects is a bag. IsManyToMany decides whether it is
            // linked through a child's column or through a link table.
            IsBag((member, declared) => ElementType(member) != null);

            BeforeMapClass += (inspector, type, map) =>
            {
                map.Table(TableName(type));
                // Composed-id classes stop here, because their key comes from the ComposedId
                // customizations rather than from the {Class}ID convention.
                if (IsComposed(type))
                {
                    return;
                }
                map.Id(id =>
                {
                    id.Column(type.Name + "ID");
                    Type idType = IdType(type);
                    // An int or long key comes from an identity column. Any other key type,
                    // including null when IdType finds no BusinessBase<T>, must be assigned before
                    // saving. The per-class customizations, such as LegalEntity, can still
                    // override this.
                    id.Generator(idType == typeof(int) || idType == typeof(long) ? Generators.Identity : Generators.Assigned);
                });
                // Lazy proxies need members they can override, so a class with any non-virtual or
                // sealed property accessor is loaded eagerly instead.
                if (HasNonVirtualMembers(type))
                {
                    map.Lazy(false);
                }
            };
            BeforeMapJoinedSubclass += (inspector, type, map) =>
            {
                map.Table(TableName(type));
                // The subclass row reuses the parent's key, named after the direct base class. For
                // example, a subclass of a class named Entity joins on EntityID.
                map.Key(key => key.Column(type.BaseType.Name + "ID"));
            };
            BeforeMapProperty += (inspector, member, map) =>
            {
                // Every string property is mapped as a character large object, so the mapping
                // imposes no length limit.
                if (member.LocalMember.GetPropertyOrFieldType() == typeof(string))
                {
                    map.Type(NHibernateUtil.StringClob);
                }
            };
            BeforeMapManyToOne += (inspector, member, map) =>
            {
                string column = ColumnOf((PropertyInfo)member.LocalMember);
                map.Column(column);
                // When the owning class also has a scalar property on the same column, that scalar
                // writes the value. The association is then read-only and gets no foreign-key
                // constraint, so the column can hold a value such as 0 that matches no row.
                if (HasScalarColumn(member.GetContainerEntity(inspector), column))
                {
                    // 由同列的标量属性写入, 不加约束
                    map.Insert(false);
                    map.Update(false);
                    map.ForeignKey("none");
                }
                // A key that matches no row loads as a null association instead of raising an
                // exception.
                map.NotFound(NotFoundMode.Ignore);
            };
            // One-to-one associations default to unconstrained. The shared-key sides set
            // Constrained(true) in their own customizations.
            BeforeMapOneToOne += (inspector, member, map) => map.Constrained(false);
            BeforeMapBag += (inspector, member, map) =>
            {
                PropertyInfo property = (PropertyInfo)member.LocalMember;
                Type owner = property.ReflectedType;
                Type element = ElementType(property);
                if (IsManyToMany(property))
                {
                    // 两端都可增删, 各自写中间表
                    Type[] pair = new[] { owner, element }.OrderBy(p => p.Name).ToArray();
                    // Sorting the two types by name makes both ends compute the same link table.
                    // For example, owner User with element Role gives the pair [Role, User] and
                    // the table {Role's module}_RoleUser from either side. The module is the
                    // prefix of Role's own table name.
                    map.Table(pair[0] == typeof(CatalogGroup) && pair[1] == typeof(Entity)
                        ? "BA_EntityCatalog"
                        : TableName(pair[0]).Split('_')[0] + "_" + pair[0].Name + pair[1].Name);
                    // Each side keys its rows by its own class name plus ID, and neither side is
                    // inverse, so both sides write the link table.
                    map.Key(key => key.Column(owner.Name + "ID"));
                }
                else
                {
                    map.Key(key =>
                    {
                        // The key is the column of the child's single back-reference, or failing
                        // that the child's scalar key property. IsManyToMany being false
                        // guarantees that one of the two exists.
                        key.Column(KeyColumn(property));
                        if (HasScalarColumn(element, KeyColumn(property)))
                        {
                            // 子对象以标量属性记外键: 不加约束, 0 表示没有
                            key.ForeignKey("none");
                        }
                    });
                    // The child's association or scalar property writes the foreign key, so the
                    // parent's collection never updates it.
                    map.Inverse(true);
                }
            };
            // In the link table, the other side's column is the element class name plus ID, for
            // example RoleID.
            BeforeMapManyToMany += (inspector, member, map) =>
                map.Column(ElementType((PropertyInfo)member.LocalMember).Name + "ID");

            // 标准物料的附加信息与标准物料同主键; 物料的属性扩展(子类)与物料同主键
            Class<StdItemAdditional>(map =>
            {
                // StdItemAdditional takes its key from its StdItem and stores it in StdItemID, so
                // the two rows share one key. Constrained(true) ties the one-to-one to that shared
                // key.
                map.Id(p => p.Id, id =>
                {
                    id.Column("StdItemID");
                    id.Generator(Generators.Foreign<StdItemAdditional>(p => p.StdItem));
                });
                map.OneToOne(p => p.StdItem, o => o.Constrained(true));
            });
            Class<StdItem>(map =>
            {
                // Saving or deleting a StdItem cascades to its additional record.
                map.OneToOne(p => p.StdItemAdditional, o => o.Cascade(Cascade.All));
                // 新建标准物料时随之保存它的实物
                map.Bag(p => p.Items, b => b.Cascade(Cascade.All), r => r.OneToMany());
                // 库存余额查询 (InvBalanceLogic) 以 ProdLineID 关联产品线
                map.ManyToOne(p => p.ProductLine, m => m.Column("ProdLineID"));
            });
            // ProductLine keeps its key in ProdLineID instead of the conventional ProductLineID,
            // which matches the StdItem association column.
            Class<ProductLine>(map => map.Id(p => p.Id, id => id.Column("ProdLineID")));
            // The empty customization only forces BAItemAttr to map as a one-to-one, left
            // unconstrained by the handler, instead of as a many-to-one.
            Class<Item>(map => map.OneToOne(p => p.BAItemAttr, o => { }));

            // 字典项、菜单、消息的各语言名称随之保存、删除
            Class<Dictionary>(map => map.Bag(p => p.BaDictionarylns, b => b.Cascade(Cascade.All | Cascade.DeleteOrphans), r => r.OneToMany()));
            Class<Menu>(map => map.Bag(p => p.BaMenulns, b => b.Cascade(Cascade.All | Cascade.DeleteOrphans), r => r.OneToMany()));
            // Without DeleteOrphans, a language row removed from a BizMsg's collection stays in
            // the table, unlike the rows of dictionaries and menus.
            Class<BizMsg>(map => map.Bag(p => p.BaBizmsglangs, b => b.Cascade(Cascade.All), r => r.OneToMany()));

            // 组织与其实体同主键; 业务伙伴按关系 GlobalPRCode 分客户 (10)、供应商 (20), 同在 BA_BP, 其客户、供应商资料与之同主键
            Class<Organization>(map =>
            {
                // An Organization takes its key from its BAOrgEntity. The OrgEntity side cascades
                // every operation to it.
                map.Id(p => p.Id, id => id.Generator(Generators.Foreign<Organization>(p => p.BAOrgEntity)));
                map.OneToOne(p => p.BAOrgEntity, o => o.Constrained(true));
            });
            JoinedSubclass<OrgEntity>(map => map.OneToOne(p => p.BAOrganization, o => o.Cascade(Cascade.All)));
            Class<BP>(map =>
            {
                // The discriminator is the integer GlobalPRCode column. The base value "not null"
                // lets any non-null code other than 10 or 20 load as a plain BP.
                map.Discriminator(d => { d.Column("GlobalPRCode"); d.Type(NHibernateUtil.Int32); });
                map.DiscriminatorValue("not null");
                // The property never writes GlobalPRCode; NHibernate writes the discriminator and
                // reads the property back after each insert.
                map.Property(p => p.GlobalPRCode, p => { p.Insert(false); p.Update(false); p.Generated(PropertyGeneration.Insert); });
            });
            Subclass<CustomerBP>(map =>
            {
                // Rows with code 10 load as CustomerBP, which cascades to its Customer details.
                // Rows with 20 load as SupplierBP in the same way.
                map.DiscriminatorValue(10);
                map.OneToOne(p => p.BACustomer, o => o.Cascade(Cascade.All));
            });
            Subclass<SupplierBP>(map =>
            {
                map.DiscriminatorValue(20);
                map.OneToOne(p => p.BASupplier, o => o.Cascade(Cascade.All));
            });
            Class<Customer>(map =>
            {
                // Customer and Supplier rows take their key from their partner row, so each shares
                // the BP key.
                map.Id(p => p.Id, id => id.Generator(Generators.Foreign<Customer>(p => p.CustomerBP)));
                map.OneToOne(p => p.CustomerBP, o => o.Constrained(true));
            });
            Class<Supplier>(map =>
            {
                map.Id(p => p.Id, id => id.Generator(Generators.Foreign<Supplier>(p => p.SupplierBP)));
                map.OneToOne(p => p.SupplierBP, o => o.Constrained(true));
            });

            // 工作组的成员随工作组保存 (WorkGroupLogic.AddContact 只加入集合)
            Class<WorkGroup>(map => map.Bag(p => p.WorkGroupDetails, b => b.Cascade(Cascade.Persist), r => { }));

            // 库存调整单删除时连同其明细、明细的分配一起删除
            Class<InvAdjustment>(map => map.Bag(p => p.InvAdjustmentDetails, b => b.Cascade(Cascade.All), r => r.OneToMany()));
            // Allocation rows cascade from each detail, so deleting an adjustment removes three
            // levels of rows.
            Class<InvAdjustmentDetail>(map => map.Bag(p => p.InvAdjustmentAllocDetails, b => b.Cascade(Cascade.All), r => r.OneToMany()));
            // 盘点单删除时连同其盘点条件、明细
            Class<PHCSlip>(map =>
            {
                map.Bag(p => p.ImPhcslipcriteriamember, b => b.Cascade(Cascade.All), r => r.OneToMany());
                map.Bag(p => p.ImPhcslipdetailmember, b => b.Cascade(Cascade.All), r => r.OneToMany());
            });
            // 库存转移单随之保存其明细 (InvTransferLogic.SaveInvTransfer 只加入集合), 删除时连同明细、明细的移出移入分配
            Class<InvTransfer>(map => map.Bag(p => p.InvTransferDetails, b => b.Cascade(Cascade.All), r => r.OneToMany()));
            Class<InvTransferDetail>(map =>
            {
                // Both the outgoing and the incoming allocation collections cascade, so a transfer
                // delete reaches both kinds of allocation through each detail.
                map.Bag(p => p.InvTransferDetailInvTransferOutAllocDetails, b => b.Cascade(Cascade.All), r => r.OneToMany());
                map.Bag(p => p.InvTransferDetailInvTransferInAllocDetails, b => b.Cascade(Cascade.All), r => r.OneToMany());
            });

            // 会员账号的键(与主键 UserID 同名不同列)
            Class<User>(map => map.Property(p => p.UserId, p => p.Column("ProviderUserKey")));

            // 授权的来源授权(不是来源角色或权限 SourceID)
            Class<Authority>(map =>
            {
                // SourceAuthority is mapped on SourceAuthorityID and is kept writable, even where
                // the convention would make a column shared with a scalar read-only.
                map.ManyToOne(p => p.SourceAuthority, m =>
                {
                    m.Column("SourceAuthorityID");
                    m.Insert(true);
                    m.Update(true);
                });
                // This collection holds the authorities whose SourceAuthorityID points to this
                // one, keyed on the same column as SourceAuthority.
                map.Bag(p => p.Authoritys, b => b.Key(k => k.Column("SourceAuthorityID")), r => r.OneToMany());
            });

            // 职员没有办公地址时 EmployeeFactory 记为 0: 地址的职员集合不加约束
            Class<EntityAddress>(map => map.Bag(p => p.HrEmployees, b => b.Key(k => k.ForeignKey("none")), r => r.OneToMany()));

            // 法人的财务信息以其主体的标识为主键(LegalEntityLogic 以 Entity.LegalEntity.Id 取)
            Class<LegalEntity>(map => map.Id(p => p.Id, id => id.Generator(Generators.Assigned)));

            // 会计年度、期间以自然键(账簿, 年度[, 期间])为主键
            Class<AccountingYear>(map => map.ComposedId(id =>
            {
                // The key is SOBID plus AccYear. BeforeMapClass skips the conventional id for this
                // class, and AccountingPeriod adds AccPeriod the same way.
                id.Property(p => p.SOBID);
                id.Property(p => p.AccYear);
            }));
            Class<AccountingPeriod>(map => map.ComposedId(id =>
            {
                id.Property(p => p.SOBID);
                id.Property(p => p.AccYear);
                id.Property(p => p.AccPeriod);
            }));

            // 订单的地址(保存订单时生成)、明细、条款随订单删除 (SalesOrderLogic.DeleteSalesOrder)
            Class<SD.BusinessObjects.Order>(map =>
            {
                // Remove cascades only deletes, so addresses, details and terms are not saved
                // through the order.
                map.Bag(p => p.OrderAddresses, b => b.Cascade(Cascade.Remove), r => r.OneToMany());
                map.Bag(p => p.OrderDetails, b => b.Cascade(Cascade.Remove), r => r.OneToMany());
                map.Bag(p => p.OrderTerms, b => b.Cascade(Cascade.Remove), r => r.OneToMany());
            });

            // 检验单的部门、检验员记在 DeptID、EmpID (InspectionFactory 写, InspectionLogic.GetInspectionSimpleSummary 经关联读)
            Class<QM.BusinessObjects.Inspection>(map =>
            {
                // With insert and update off, these associations never write DeptID or EmpID.
                // Without a foreign key, those columns may hold values that match no row.
                map.ManyToOne(p => p.Department, m => { m.Column("DeptID"); m.Insert(false); m.Update(false); m.ForeignKey("none"); });
                map.ManyToOne(p => p.Employee, m => { m.Column("EmpID"); m.Insert(false); m.Update(false); m.ForeignKey("none"); });
            });

            // 申购类型的采购组、报价单的明细随之保存、删除 (PrTypeLogic.AddPUGroups/RemoveAllGroups 只改集合)
            Class<PU.BusinessObjects.PRType>(map => map.Bag(p => p.PRTypeAssigns, b => b.Cascade(Cascade.All | Cascade.DeleteOrphans), r => r.OneToMany()));
            // Offer details cascade saves and deletes, but without DeleteOrphans a detail dropped
            // from the collection stays in the table.
            Class<EC.BusinessObjects.Offer>(map => map.Bag(p => p.OfferDetails, b => b.Cascade(Cascade.All), r => r.OneToMany()));
            // 申购单删除时其明细随之删除 (PurchaseLogic.RemovePR)
            Class<PU.BusinessObjects.PR>(map => map.Bag(p => p.PRDetails, b => b.Cascade(Cascade.Remove), r => r.OneToMany()));
            // 收货单删除时其明细、分配明细、退货明细随之删除 (GRLogic.DeleteGR)
            Class<PU.BusinessObjects.GR>(map =>
            {
                // Allocation and reject details cascade deletes from both the GR and each
                // GRDetail, so a GR delete can reach them along either path.
                map.Bag(p => p.GRDetails, b => b.Cascade(Cascade.Remove), r => r.OneToMany());
                map.Bag(p => p.GRInvAllocDetails, b => b.Cascade(Cascade.Remove), r => r.OneToMany());
                map.Bag(p => p.GRRejectDetails, b => b.Cascade(Cascade.Remove), r => r.OneToMany());
            });
            Class<PU.BusinessObjects.GRDetail>(map =>
            {
                map.Bag(p => p.GRInvAllocDetails, b => b.Cascade(Cascade.Remove), r => r.OneToMany());
                map.Bag(p => p.GRRejectDetails, b => b.Cascade(Cascade.Remove), r => r.OneToMany());
            });
        }

        /// <summary>
        /// Walks up the base classes until it finds BusinessBase&lt;T&gt;. The result is true only
        /// for a type strictly below it, so BusinessBase&lt;int&gt; itself, object and null all
        /// give false.
        /// </summary>
        private static bool IsBusinessObject(Type type)
        {
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(BusinessBase<>))
                {
                    return type != t;
                }
            }
            return false;
        }

        /// <summary>
        /// These are the only classes with composed ids, and this list must match the ComposedId
        /// customizations.
        /// </summary>
        private static bool IsComposed(Type type)
        {
            return type == typeof(AccountingYear) || type == typeof(AccountingPeriod);
        }

        private static string TableName(Type type)
        {
            // The prefix is the namespace segment after DataAccess, so a class Brand in
            // TELRAVIK.ZENSANIA.DataAccess.BA.BusinessObjects gives BA_Brand. Without a DataAccess
            // segment, IndexOf returns -1 and the first segment is used.
            string[] parts = type.Namespace.Split('.');
            return parts[Array.IndexOf(parts, "DataAccess") + 1] + "_" + type.Name;
        }

        /// <summary>
        /// Returns the T of the nearest BusinessBase&lt;T&gt; ancestor, or null when there is none.
        /// </summary>
        private static Type IdType(Type type)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(BusinessBase<>))
                {
                    return t.GetGenericArguments()[0];
                }
            }
            return null;
        }

        /// <summary>
        /// 有读写访问器的属性; *_Bool 是对 Y/N 列的换算, 不是列
        /// </summary>
        private static bool IsPersistent(MemberInfo member)
        {
            PropertyInfo property = member as PropertyInfo;
            // Read-only, write-only and indexed properties are never columns.
            if (property == null || !property.CanRead || !property.CanWrite || property.GetIndexParameters().Length > 0)
            {
                return false;
            }
            return !property.Name.EndsWith("_Bool");
        }

        private static bool HasNonVirtualMembers(Type type)
        {
            // Only accessors declared on this class are checked. IsFinal catches interface
            // implementations that the runtime marks virtual but sealed, which a proxy cannot
            // override either.
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                .SelectMany(p => p.GetAccessors())
                .Any(p => !p.IsVirtual || p.IsFinal);
        }

        private static Type ElementType(MemberInfo member)
        {
            PropertyInfo property = member as PropertyInfo;
            // Only generic property types qualify, so arrays and non-generic collections never
            // become bags.
            if (property == null || !property.PropertyType.IsGenericType)
            {
                return null;
            }
            Type element = property.PropertyType.GetGenericArguments()[0];
            // The first type argument must be a business object, and the property must be an
            // IEnumerable of it. For example, IList<OrderDetail> gives OrderDetail when
            // OrderDetail is one, while Dictionary<int, OrderDetail> gives null.
            return IsBusinessObject(element) && typeof(IEnumerable<>).MakeGenericType(element).IsAssignableFrom(property.PropertyType) ? element : null;
        }

        /// <summary>
        /// 多对一关联 {前缀}{类} 的列: {前缀}{类}ID 或 {前缀}ID, 依被关联类集合名中的 By{列}、
        /// 本类的同名标量属性而定; 都没有时对 Entity 为 {前缀}ID, 其余为 {属性}ID
        /// </summary>
        private static string ColumnOf(PropertyInfo property)
        {
            string name = property.Name;
            Type type = property.PropertyType;
            // A name that does not end in the type name, or equals it, takes {Name}ID directly.
            // For example, Department of type Department gives DepartmentID, and Manager of type
            // Employee gives ManagerID.
            if (name.Length <= type.Name.Length || !name.EndsWith(type.Name))
            {
                return name + "ID";
            }
            string prefixColumn = name.Substring(0, name.Length - type.Name.Length) + "ID";
            // The hints are the suffixes after the last By in the target type's collection names.
            // For example, a collection BrandsByBGID on the target yields BGID.
            string[] hints = type.GetProperties()
                .Select(p => p.Name.LastIndexOf("By", StringComparison.OrdinalIgnoreCase) > 0 && ElementType(p) != null ? p.Name.Substring(p.Name.LastIndexOf("By", StringComparison.OrdinalIgnoreCase) + 2) : null)
                .Where(p => p != null).ToArray();
            if (hints.Contains(name + "ID", StringComparer.OrdinalIgnoreCase))
            {
                return name + "ID";
            }
            if (hints.Contains(prefixColumn, StringComparer.OrdinalIgnoreCase) || HasScalarColumn(property.ReflectedType, prefixColumn))
            {
                return prefixColumn;
            }
            // Trace for BGEntity of type Entity: with no hint and no scalar BGID or BGEntityID on
            // the owner, it falls through to BGID. A ParentCategory of type Category, which has no
            // ParentID, gives ParentCategoryID here instead.
            if (HasScalarColumn(property.ReflectedType, name + "ID") || type.Name != "Entity")
            {
                return name + "ID";
            }
            return prefixColumn;
        }

        private static bool HasScalarColumn(Type owner, string column)
        {
            // Names match ignoring case, and associations and collections are skipped, so only a
            // plain value property counts.
            return owner.GetProperties().Any(p => string.Equals(p.Name, column, StringComparison.OrdinalIgnoreCase) && !IsBusinessObject(p.PropertyType) && ElementType(p) == null);
        }

        /// <summary>
        /// 子对象中指回本类的关联(不计创建人、修改人); 集合名 ...By{列} 指明是哪一个
        /// </summary>
        private static PropertyInfo[] BackReferences(PropertyInfo collection)
        {
            Type owner = collection.ReflectedType;
            // Only properties typed exactly as the owner count. Subclasses of the owner and the
            // CreatedUser and UpdatedUser links are ignored.
            PropertyInfo[] candidates = ElementType(collection).GetProperties()
                .Where(p => p.PropertyType == owner && p.Name != "CreatedUser" && p.Name != "UpdatedUser")
                .ToArray();
            int by = collection.Name.LastIndexOf("By", StringComparison.OrdinalIgnoreCase);
            // With several candidates, the By suffix picks the one whose column, or name plus ID,
            // matches. For example, OrdersByManagerID on Employee picks a child property Manager.
            // Without a suffix, all candidates return and the collection stays ambiguous.
            if (candidates.Length > 1 && by > 0)
            {
                string hint = collection.Name.Substring(by + 2);
                return candidates.Where(p => string.Equals(ColumnOf(p), hint, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(p.Name + "ID", hint, StringComparison.OrdinalIgnoreCase)).ToArray();
            }
            return candidates;
        }

        private static string ScalarKey(PropertyInfo collection)
        {
            Type element = ElementType(collection);
            int by = collection.Name.LastIndexOf("By", StringComparison.OrdinalIgnoreCase);
            // For example, a Details collection on Order with no By suffix looks for an OrderID
            // property in the child.
            string hint = by > 0 ? collection.Name.Substring(by + 2) : collection.ReflectedType.Name + "ID";
            PropertyInfo scalar = element.GetProperties().FirstOrDefault(p => string.Equals(p.Name, hint, StringComparison.OrdinalIgnoreCase));
            // The result is null when the child has no such property or when that property is an
            // association.
            return scalar == null || IsBusinessObject(scalar.PropertyType) ? null : scalar.Name;
        }

        private static bool IsManyToMany(MemberInfo member)
        {
            PropertyInfo collection = (PropertyInfo)member;
            // A collection is many-to-many when it has zero or several back-references and no
            // scalar key in the child.
            return BackReferences(collection).Length != 1 && ScalarKey(collection) == null;
        }

        private static string KeyColumn(PropertyInfo collection)
        {
            PropertyInfo[] back = BackReferences(collection);
            // A single back-reference gives its column. Otherwise the scalar key is used, which is
            // non-null whenever the bag is not many-to-many.
            return back.Length == 1 ? ColumnOf(back[0]) : ScalarKey(collection);
        }
    }
}
