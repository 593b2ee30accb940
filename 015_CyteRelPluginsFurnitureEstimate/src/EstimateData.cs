/*
 * Builds a furniture estimate by reading boards, profiles, bindings, accessories and operations
 * from an ObjectCreator, pricing them through one shared static Price object and folding them into
 * per-category ArrayLists and CommonBinding arrays. The entry point is initData or
 * fillEstimateData, which runs the binding, board and profile passes and then appends the
 * accessory and operation lists. A binding made by a UserBinding can get extra cost from a nested
 * estimate filled for that binding alone, and the _useParent flag stops that nesting at one level.
 * Estimates can be merged with addEstimateData, and CalcPrice sums every category after dividing
 * by currency exchange rates where a currency is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
namespace CyteRel.Plugins.Furniture.Estimate
{
	//================ СМЕТА ОБЪЕКТА. базовый класс. содержит все характеристики ================
	public class EstimateData
	{
		//----------------------------------------- поля -----------------------------------------
		private bool	_useParent;		//этот объект создан как родительский объект при расчете фурнитуры, соединения
		//в случае создания родительского объекта расчеты фурнитуры и соединений не производятся
		//----------------------------------------- поля -----------------------------------------
		public ArrayList m_materialCore;		//расходы на материал в основе
		public ArrayList m_materialFace;		//расходы на материал в декоре
		public ArrayList m_materialEdge;		//расходы на материал в кромке
		public ArrayList m_materialAcc;			//расходы на материал аксессуаров
		public ArrayList m_materialProf;		//материал профилей
		public ArrayList m_materialProfCover;	//материал покрытия профилей
		public ArrayList m_assortment;			//расходы на сортаменты профилей

		/// <summary>
		/// Holds operation entries appended from the creator's operation list; addOperations adds
		/// only entries not already present, and calcTotalOperationPrice casts each entry to
		/// OperationProp.
		/// </summary>
		public ArrayList m_operation;
		public fo.CommonBinding[] m_bnd;				//объединенный лист фурнитуры, уголков, произвольных соединений
		public fo.CommonBinding[] m_cBnd;				//объединенный лист стандартных компонентов
		public fo.CommonBinding[] m_modBnd;				//объединенный лист модифицированных компонентов
		//----------------------------------------- конструктор -----------------------------------------
		private static fo.Price PRICE;
		public EstimateData()
		{
			_useParent		= false;
			if (PRICE == null)
				PRICE		= new fo.Price();
			// Each list is wrapped by ArrayList.Synchronized, which locks single calls only; the
			// loops over these lists in this class take no lock of their own.
			m_materialCore	= ArrayList.Synchronized(new ArrayList(10));
			m_materialFace	= ArrayList.Synchronized(new ArrayList(10));
			m_materialEdge	= ArrayList.Synchronized(new ArrayList(10));
			m_materialProf		= ArrayList.Synchronized(new ArrayList(10));
			m_materialAcc		= ArrayList.Synchronized(new ArrayList(10));
			m_materialProfCover = ArrayList.Synchronized(new ArrayList(10));
			m_assortment	= ArrayList.Synchronized(new ArrayList(10));

			m_operation		= ArrayList.Synchronized(new ArrayList(10));
		}

		//----------------------------------------- методы -----------------------------------------
		//
		//Создание сметы объекта.
		public virtual void initData(int objType, fo.util.ObjectCreator oc)	//основной объект. создает сметы дочерних объектов
		{
			// The creator must build its objects before fillEstimateData reads its lists, and an
			// itemCount of 1 prices a single copy.
			oc.createObjects(objType, true);
			fillEstimateData(oc, 1);
		}

		/// <summary>
		/// Fills a nested estimate from the binding objects the creator builds for one UserBinding;
		/// it is called only from calculateDisassemblyPrice.
		/// </summary>
		private void initParentData(fo.util.ObjectCreator oc,	//родительский объект
			fo.bnd.UserBinding ub)		//для которого ведется расчет
		{
			oc.createEstimateBndObjects(ub);
			fillEstimateData(oc, 1);
		}
		//========== операции над сметами ==========
		private void addAssortment(EstimateData add)
		{
			if (m_assortment.Count == 0)
			{
				m_assortment.AddRange(add.m_assortment);
				return;
			}
			for(int j = 0; j < add.m_assortment.Count; j++)
			{
				bool found = false;
				fo.ProfileAssortment bAssort = (fo.ProfileAssortment)add.m_assortment[j];
				for(int k = 0; k < m_assortment.Count; k++)
				{
					fo.ProfileAssortment aAssort = (fo.ProfileAssortment)m_assortment[k];
					if (bAssort.Equals(aAssort))
					{
						aAssort.countSum += bAssort.countSum;
						aAssort.priceSum += bAssort.priceSum;
						found = true;
						break;
					}
				}
				if (! found)
					m_assortment.Add(bAssort);
			}
		}
		/// <summary>
		/// Merges the other estimate's three binding arrays one at a time. When this array is null
		/// or empty, the other array's reference is taken as is. Otherwise an item that matches by
		/// equalsByType adds its usedCount and priceSum into the existing item, and an unmatched
		/// item is appended by rebuilding the array.
		/// </summary>
		private void addBinding(EstimateData add)
		{
			if (m_bnd == null || m_bnd.Length == 0)
				m_bnd = add.m_bnd;
			else
			{
				if (add.m_bnd != null)
				{
					for (int j = 0; j < add.m_bnd.Length; j++)
					{
						bool found = false;
						fo.CommonBinding bItem = add.m_bnd[j];
						for (int m = 0; m < m_bnd.Length; m++)
						{
							fo.CommonBinding aItem = m_bnd[m];
							if (bItem.equalsByType(aItem))
							{
								aItem.usedCount		+= bItem.usedCount;
								aItem.priceSum		+= bItem.priceSum;
								found			= true;
								break;
							}
						}
						if (! found)
						{
							// Arrays cannot grow, so each unmatched item copies the whole array
							// into a list and back; later items from add are then compared against
							// the grown array as well.
							List<fo.CommonBinding> items = new List<fo.CommonBinding>(m_bnd);
							items.Add(bItem);
							m_bnd	= items.ToArray();
						}
					}
				}
			}
			if (m_cBnd == null || m_cBnd.Length == 0)
				m_cBnd = add.m_cBnd;
			else
			{
				if (add.m_cBnd != null)
				{
					for (int j = 0; j < add.m_cBnd.Length; j++)
					{
						bool found = false;
						fo.CommonBinding bItem = add.m_cBnd[j];
						for (int m = 0; m < m_cBnd.Length; m++)
						{
							fo.CommonBinding aItem = m_cBnd[m];
							if (bItem.equalsByType(aItem))
							{
								aItem.usedCount	+= bItem.usedCount;
								aItem.priceSum	+= bItem.priceSum;
								found			= true;
								break;
							}
						}
						if (! found)
						{
							List<fo.CommonBinding> items = new List<fo.CommonBinding>(m_cBnd);
							items.Add(bItem);
							m_cBnd = items.ToArray();
						}
					}
				}
			}
			if (m_modBnd == null || m_modBnd.Length == 0)
				m_modBnd = add.m_modBnd;
			else
			{
				if (add.m_modBnd != null)
				{
					for (int j = 0; j < add.m_modBnd.Length; j++)
					{
						bool found = false;
						fo.CommonBinding  bItem = add.m_modBnd[j];
						for (int m = 0; m < m_modBnd.Length; m++)
						{
							fo.CommonBinding aItem = m_modBnd[m];
							if (bItem.equalsByType(aItem))
							{
								aItem.usedCount += bItem.usedCount;
								aItem.priceSum += bItem.priceSum;
								found			= true;
								break;
							}
						}
						if (! found)
						{
							List<fo.CommonBinding> items = new List<fo.CommonBinding>(m_modBnd);
							items.Add(bItem);
							m_modBnd = items.ToArray();
						}
					}
				}
			}	
		}

		/// <summary>
		/// When main is empty, every entry of add is copied without checks. Otherwise only
		/// ItemsMaterial entries are merged: a match gains only the other item's object IDs, not
		/// its sums, and any entry that is not an ItemsMaterial is dropped by the as cast.
		/// </summary>
		private void addItemMaterial(ArrayList main, ArrayList add)
		{
			if (main.Count == 0)
			{
				main.AddRange(add);
				return;
			}
			for(int j = 0; j < add.Count; j++)
			{
				bool found			= false;
				fo.ItemsMaterial bItem = add[j] as fo.ItemsMaterial;
				if (bItem != null)
				{
					for(int k = 0; k < main.Count; k++)
					{
						fo.ItemsMaterial aItem = (fo.ItemsMaterial)main[k];
						if (bItem.Equals(aItem))
						{
							aItem._objID.AddRange(bItem._objID);
							found = true;
							break;
						}
					}
					if (!found)
						main.Add(bItem);
				}
			}
		}
		/// <summary>
		/// Appends the assortments that are not already present by Equals; an assortment that is
		/// already present is left as is, with no count or price added.
		/// </summary>
		public void addAssortment(ArrayList main, ArrayList add)
		{
			for(int j = 0; j < add.Count; j++)
			{
				bool found				= false;
				fo.ProfileAssortment bItem = (fo.ProfileAssortment)add[j];
				for(int k = 0; k < main.Count; k++)
				{
					fo.ProfileAssortment aItem = (fo.ProfileAssortment)main[k];
					if (bItem.Equals(aItem))
					{
						found			= true;
						break;
					}
				}
				if (! found)
					main.Add(bItem);
			}
		}

		/// <summary>
		/// Same rule for operations: a ListObject equal to one already in main is skipped, and
		/// every other one is appended.
		/// </summary>
		public void addOperations(ArrayList main, ArrayList add)
		{
			for(int i = 0; i < add.Count; i++)
			{
				bool	found	= false;
				fo.material.ListObject b = (fo.material.ListObject)add[i];
				for(int j = 0; j < main.Count; j++)
				{
					fo.material.ListObject  a = (fo.material.ListObject)main[j];
					if (b.Equals(a))
					{
						found	= true;
						break;
					}
				}
				if (found == false)
					main.Add(b);
			}
		}
		/// <summary>
		/// The merge goes through materials, assortments, operations and then bindings. Matching
		/// materials gain only object IDs, matching assortments and operations gain nothing, and
		/// matching bindings add usedCount and priceSum.
		/// </summary>
		public void addEstimateData(EstimateData add)	//добавление
		{
			addItemMaterial(m_materialCore, add.m_materialCore);
			addItemMaterial(m_materialFace, add.m_materialFace);
			addItemMaterial(m_materialEdge, add.m_materialEdge);
			addItemMaterial(m_materialAcc, add.m_materialAcc);
			addItemMaterial(m_materialProf, add.m_materialProf);
			addItemMaterial(m_materialProfCover, add.m_materialProfCover);
			addAssortment(m_assortment, add.m_assortment);
			addOperations(m_operation, add.m_operation);
			addBinding(add);
		}
		//=========================== фильтры ============================
		public void fillEstimateData(fo.util.ObjectCreator oc,	//объект, у которого берется информация
			int itemCount)		//количество объектов объекта
		{
			// Runs the binding, board and profile passes, each filling its own lists, before the
			// accessory and operation lists are appended through the fillVector overload that
			// matches their type.
			calculateBindingPrice(oc, itemCount);
			calculateBoardPrice(oc, itemCount);
			calculateProfilePrice(oc, itemCount);

			fillVector(m_materialAcc, oc.AccessoryMaterialList);
			fillVector(m_operation, oc.OperationList);
		}
		/// <summary>
		/// Appends every entry of a ListMat without checking for duplicates; an empty list leaves
		/// vec unchanged.
		/// </summary>
		public void fillVector(ArrayList vec, fo.material.ListMat list)
		{
			if (list.isEmpty)
				return;
			List<fo.material.ListObject> vec1	= list.List;
			for (int j = 0; j < vec1.Count; j++)
				vec.Add(vec1[j]);
		}
		//заполняются вектора материалов на основе векторов материаллистов
		public void fillVector(ArrayList vec, fo.ItemsMaterialsList list)
		{
			if (list.isEmpty)
				return;
			List<fo.ItemsMaterial> vec1	= list.List;
			for (int j = 0; j < vec1.Count; j++)
			{
				fo.ItemsMaterial mat = vec1[j];
				bool found			= false;
				for (int k = 0; k < vec.Count; k++)
				{
					fo.ItemsMaterial dm = (fo.ItemsMaterial)vec[k];
					// An equal material already in vec absorbs the new one: its count and price
					// sums and object IDs are added, and so is the property count when both sides
					// have properties. Example: an existing countSum of 2 and a new one of 3 leave
					// one entry with 5.
					if (dm.Equals(mat))
					{
						dm._material.countSum	+= mat._material.countSum;
						dm._material.priceSum	+= mat._material.priceSum;
						dm._objID.AddRange(mat._objID);
						if (dm._material.m_matProp != null && mat._material.m_matProp != null)
							dm._material.m_matProp.countSum += mat._material.m_matProp.countSum;
						found			= true;
						break;
					}
				}
				if (! found)
					vec.Add(mat);
			}
		}
		/// <summary>
		/// Appends profile assortments without checking for duplicates, as the ListMat overload
		/// does.
		/// </summary>
		public void fillVector(ArrayList vec, fo.ProfAList list)
		{
			if (list.Empty)
				return;
			List<fo.ProfileAssortment> vec1	= list.List;
			for (int j = 0; j < vec1.Count; j++)
				vec.Add(vec1[j]);
		}
		//использование списка материялов
		//проверяется одинаковость материаллов
		private void addMaterialPrice(fo.FurnitureObject furObj,	//указывает на объект, в котором данный материал - его родителей
			fo.Material	mat,		//материал, который нужно использовать
			fo.ItemsMaterialsList list,	//контейнер материалов
			int itemCount)	//количество объектов объекта, то есть это число объектов объекта
		{
			//название материала должно быть таким же, сравнение цен и количества
			if (mat == null)
				return;
			// Example with itemCount 3 and a material whose priceSum is 50: a matching item gains
			// 150 plus the object's ID; otherwise a new item is built from mat and its sums are
			// multiplied by itemCount, giving 150.
			fo.ItemsMaterial im	= list.findItem(mat);
			if (im != null)
			{
				im._material.priceSum	+= mat.priceSum * itemCount;
				im._material.countSum	+= mat.countSum * itemCount;
				im.AddId(furObj.ObjID);
			}
			else
			{
				fo.ItemsMaterial it	= new fo.ItemsMaterial(mat);
				it._material.priceSum	*= itemCount;
				it._material.countSum	*= itemCount;
				list.List.Add(it);
			}
		}
		/// <summary>
		/// Adds a copy only when the list has no matching assortment; a match returns at once, so a
		/// repeated profile adds nothing to an assortment that already exists.
		/// </summary>
		private void addMaterialPrice(fo.FurnitureObject furObj, fo.ProfileAssortment pa, fo.ProfAList list,
			int itemCount)
		{
			if (pa == null)
				return;
			fo.ProfileAssortment ass	= list.findItem(pa);
			if (ass != null)
				return;
			fo.ProfileAssortment np	= new fo.ProfileAssortment(pa);
			np.Assortment.countSum	+= pa.Assortment.countSum;
			np.Assortment.priceSum	+= pa.Assortment.priceSum;
			list.addProfileAssortment(np, false);
		}

		//объединяются материалы
		private void addMaterialsPrice(fo.BoardObject board, fo.ItemsMaterialsList core,
			fo.ItemsMaterialsList plane, fo.ItemsMaterialsList edge, int itemCount)
		{
			// Collects one board's core material, then the edge materials of its holes, of its own
			// edges and of its milling chain; the core material goes into core and all the others
			// into edge.
			addMaterialPrice(board, board.materialCore, core, itemCount);
			if (board._holes != null)
			{
				for (int j = 0; j < board._holes.Length; j++)
				{
					fo.BoardHole hole = board._holes[j];
					for (int k = 0; k < hole._edge.Length; k++)
					{
						fo.Edge e = hole._edge[k];
						if (e != null)
						{
							fo.Material m = e._material;
							addMaterialPrice(board, m, edge, itemCount);
						}
					}
				}
			}
			foreach (fo.Edge e in board.BoardEdges)
			{
				// Edges whose material is the board's face or back material are skipped, and only
				// material_type 0 or 2 is counted, so no other type enters the edge list.
				if (e != null && e._material != board.materialFace
					&& e._material != board.materialBack)
				{
					if (e.material_type == 2 || e.material_type == 0)
					{
						addMaterialPrice(board, e._material, edge, itemCount);
					}
				}
			}
			// The milling list is a chain walked through Next until null; a milling counts only if
			// it has a material and an edge of type 0 or 2.
			for (fo.FormMilling mill = board.formMilling; mill != null; mill = mill.Next)
			{
				fo.Material mt = mill.getMaterial();
				if (mt != null)
				{
					fo.Edge e = mill.Edge.getEdge();
					if (e != null)
					{
						if (e.material_type == 2 || e.material_type == 0)
						{
							addMaterialPrice(board, mill.getMaterial(),
								edge, itemCount);
						}
					}
				}
			}
		}

		/// <summary>
		/// Each board is first priced by the shared PRICE object and then has its materials added;
		/// a null array does nothing.
		/// </summary>
		public void calculateSmpBoardPrice(fo.SmpBoard[] boards,
			fo.ItemsMaterialsList core, fo.ItemsMaterialsList plane,
			fo.ItemsMaterialsList edge, int itemCount)
		{
			if (boards == null)
				return;
			for (int j = 0; j < boards.Length; j++)
			{
				PRICE.getPrice(boards[j], itemCount);//вычисление цены для рассчета
				addMaterialsPrice(boards[j], core, plane, edge, itemCount);
			}
		}
		/// <summary>
		/// Reads the creator's board array, returns on null and hands the array to the public
		/// overload.
		/// </summary>
		private void calculateSmpBoardPrice(fo.util.ObjectCreator oc,
			fo.ItemsMaterialsList core, fo.ItemsMaterialsList plane,
			fo.ItemsMaterialsList edge, int itemCount)
		{
			fo.SmpBoard[] boards	= oc.SmpBoards;
			if (boards == null)
				return;
			calculateSmpBoardPrice(boards, core, plane, edge, itemCount);
		}

		/// <summary>
		/// Same two steps for FigBoard arrays.
		/// </summary>
		public void calculateFigBoardPrice(fo.FigBoard[] boards,
			fo.ItemsMaterialsList core, fo.ItemsMaterialsList plane,
			fo.ItemsMaterialsList edge, int itemCount)
		{
			if (boards == null)
				return;
			for (int j = 0; j < boards.Length; j++)
			{
				PRICE.getPrice(boards[j], itemCount);//вычисление цены для рассчета
				addMaterialsPrice(boards[j], core, plane, edge, itemCount);
			}
		}
		private void calculateFigBoardPrice(fo.util.ObjectCreator oc,
			fo.ItemsMaterialsList core, fo.ItemsMaterialsList plane,
			fo.ItemsMaterialsList edge, int itemCount)
		{
			fo.FigBoard[] boards = oc.FigBoards;
			if (boards == null)
				return;
			calculateFigBoardPrice(boards, core, plane, edge, itemCount);
		}

		/// <summary>
		/// Same two steps for BentBoard arrays.
		/// </summary>
		public void calculateBentBoardPrice(fo.BentBoard[] boards,
			fo.ItemsMaterialsList core, fo.ItemsMaterialsList plane,
			fo.ItemsMaterialsList edge, int itemCount)
		{
			if (boards == null)
				return;
			for (int j = 0; j < boards.Length; j++)
			{
				PRICE.getPrice(boards[j], itemCount);//вычисление цены для рассчета
				addMaterialsPrice(boards[j], core, plane, edge, itemCount);
			}
		}
		private void calculateBentBoardPrice(fo.util.ObjectCreator oc,
			fo.ItemsMaterialsList core, fo.ItemsMaterialsList plane,
			fo.ItemsMaterialsList edge, int itemCount)
		{
			fo.BentBoard[] boards = oc.BentBoards;
			if (boards == null)
				return;
			calculateBentBoardPrice(boards, core, plane, edge, itemCount);
		}

		//если объект создан, то это объект 1-го уровня, можно узнать его сметы
		private void calculateBoardPrice(fo.util.ObjectCreator oc, int itemCount)
		{
			//добавление цен.
			fo.ItemsMaterialsList core		= oc.CoreMaterialList;
			fo.ItemsMaterialsList plane		= oc.PlaneMaterialList;
			fo.ItemsMaterialsList edge		= oc.EdgeMaterialList;
			// All three board kinds write into the same core, plane and edge lists, so findItem
			// can merge a material used by several kinds into one entry.
			calculateSmpBoardPrice(oc, core, plane, edge, itemCount);
			calculateFigBoardPrice(oc, core, plane, edge, itemCount);
			calculateBentBoardPrice(oc, core, plane, edge, itemCount);

			List<fo.ItemsMaterial>	plLst	= plane.List;
			List<fo.ItemsMaterial>	egLst	= edge.List;
			// Walks backwards so that Remove does not shift entries not yet visited; an edge item
			// that is also in the plane list is removed, so it is not summed both as face and as
			// edge.
			for (int j = egLst.Count - 1; j >= 0; j--)
			{
				fo.ItemsMaterial it		= egLst[j];
				if (plLst.Contains(it))
					egLst.Remove(it);
			}
			// fillVector merges by Equals, so running fillEstimateData again on the same estimate
			// adds to the existing sums.
			fillVector(m_materialCore, core);
			fillVector(m_materialFace, plane);
			fillVector(m_materialEdge, edge);
		}
		private void calculateProfilePrice(fo.util.ObjectCreator oc, int itemCount)
		{
			//содержит только материалы
			fo.ItemsMaterialsList profil		= oc.ProfileMaterialList;
			fo.ItemsMaterialsList profileCover	= oc.ProfileCoverMaterialList;
			//сортаменты
			fo.ProfAList	asort				= oc.ProfileAssortmentList;

			// With no profiles the method returns before filling anything, which leaves this
			// estimate's profile, cover and assortment lists untouched.
			fo.Profile[] profiles				= oc.Profiles;
			if (profiles == null)
				return;
			for (int j = 0; j < profiles.Length; j++)
			{
				fo.Profile profile = profiles[j];
				PRICE.getPrice(profile, itemCount);//вычисление цены для рассчета
				// Profile materials are added with a multiplier of 1, unlike board materials,
				// which are multiplied by itemCount; here only PRICE.getPrice receives itemCount.
				addMaterialPrice(profile, profile.ProfileMaterial, profil, 1);
				addMaterialPrice(profile, profile.CoverMaterial, profileCover, 1);
				addMaterialPrice(profile, profile.profileAssortment, asort, 1);
			}
			fillVector(m_materialProf, profil);
			fillVector(m_materialProfCover, profileCover);
			fillVector(m_assortment, asort);
		}

		private fo.CommonBinding[] getCommonBinding(ArrayList vec)
		{
			if (vec.Count == 0)
				return null;
			fo.CommonBinding[] cb	= new fo.CommonBinding[vec.Count];
			vec.CopyTo(cb);
			return cb;
		}
		/// <summary>
		///  сравнивается количество объектов, стоимость и
		/// материалы
		/// </summary>
		private bool equalsByMaterial(fo.CommonBinding cb0, fo.CommonBinding cb1, fo.util.ObjectCreator oc)
		{
			// Works on a copy of the creator built from oc, so the board lookups here go through a
			// separate creator.
			fo.util.ObjectCreator creator	= new fo.util.ObjectCreator(oc);
			List<fo.BoardObject> bo0		= creator.getBoardList(cb0);
			List<fo.BoardObject> bo1		= creator.getBoardList(cb1);
			// Different board counts mean the bindings differ, and two bindings with no boards are
			// equal without any price comparison.
			if (bo0.Count != bo1.Count)
				return false;
			if (bo0.Count == 0 && bo1.Count == 0)
				return true;
			double pr0		= creator.getBoardsPrice(bo0);
			double pr1		= creator.getBoardsPrice(bo1);
			// Board prices within 0.1 count as equal, for example 10.00 and 10.08.
			if (Math.Abs(pr0 - pr1) > 0.1)
				return false;
			fo.ItemsMaterialsList	mat0 = creator.getObjMaterials(bo0);
			fo.ItemsMaterialsList	mat1 = creator.getObjMaterials(bo1);
			List<fo.ItemsMaterial>	list = mat0.List;
			// Checked in both directions so that a material present on only one side fails; counts
			// may differ by up to 0.1, so 2.05 against 2.1 passes.
			for (int j = 0; j < list.Count; j++)
			{
				fo.ItemsMaterial im = list[j];
				fo.ItemsMaterial om = mat1.findItem(im._material);
				if (om == null)
					return false;
				double im1 = im._material.countSum;
				double om1 = om._material.countSum;
				if (Math.Abs(im1 - om1) > 0.1)
					return false;
			}
			List<fo.ItemsMaterial> list1 = mat1.List;
			for (int j = 0; j < list1.Count; j++)
			{
				fo.ItemsMaterial im = list1[j];
				fo.ItemsMaterial om = mat0.findItem(im._material);
				if (om == null)
					return false;
				double im1 = im._material.countSum;
				double om1 = om._material.countSum;
				if (Math.Abs(im1 - om1) > 0.1)
					return false;
			}
			return true;
		}
		/// <summary>
		/// Groups duplicate bindings in place. Each surviving entry's usedCount is reset to
		/// itemCount, and every later entry equal by type and by material adds its object IDs and
		/// usedCount (itemCount when that is zero) to it and is set to null. Example: itemCount 1
		/// and three equal bindings with usedCount 0 leave one entry with usedCount 3. The caller's
		/// array is changed, and the non-null entries are returned in a new array, or null if none
		/// remain.
		/// </summary>
		private fo.CommonBinding[] compareCommonBinding(fo.CommonBinding[] cb, int itemCount, fo.util.ObjectCreator oc)
		{
			if (cb == null)
				return null;
			int j, k, l;
			for (j = 0; j < cb.Length; j++)
			{
				if (cb[j] == null)
					continue;
				cb[j].usedCount = itemCount;
				for (k = j + 1; k < cb.Length; k++)
				{
					if ((cb[k] != null) && cb[j].equalsByType(cb[k]) && equalsByMaterial(cb[j], cb[k], oc))
					{
						cb[j]._objID.AddRange(cb[k]._objID);
						// A later entry's own usedCount is still unchanged here, because a merged
						// entry is nulled before the outer loop reaches it and resets it.
						l			= cb[k].usedCount;
						if (l == 0)
							l = itemCount;
						cb[j].usedCount += l;
						cb[k]			= null;
					}
				}
			}
			List<fo.CommonBinding> items	= new List<fo.CommonBinding>();
			for(int i = 0; i < cb.Length; i++)
				if (cb[i] != null)
					items.Add(cb[i]);
			if (items.Count != 0)
				return items.ToArray();
			return null;
		}
		/// <summary>
		/// Splits the componentry bindings by whether their creator is a UserBinding with Modified
		/// set, writing the two groups straight into m_cBnd and m_modBnd, each null when empty; a
		/// null array leaves both fields as they were.
		/// </summary>
		private void separateModified(fo.CommonBinding[] cb)
		{
			if (cb == null)
				return;
			List<fo.CommonBinding> mod = new List<fo.CommonBinding>();
			List<fo.CommonBinding> com = new List<fo.CommonBinding>();
			for (int j = 0; j < cb.Length; j++)
			{
				fo.CommonBinding c	= cb[j];
				if ((c.creator is fo.bnd.UserBinding) 
					&& ((fo.bnd.UserBinding)c.creator).Modified)
				{
					mod.Add(c);
				}
				else
					com.Add(cb[j]);
			}
			m_cBnd	= (com.Count == 0) ? null : com.ToArray();
			m_modBnd= (mod.Count == 0) ? null : mod.ToArray();
		}

		private void calculteCommonBindingPrice(fo.CommonBinding[] cb)
		{
			if (cb == null)
				return;
			for (int j = 0; j < cb.Length; j++)
				PRICE.getPrice(cb[j]);
		}
		private void calculateBindingPrice(fo.util.ObjectCreator oc, int itemCount)
		{
			// Each group is de-duplicated separately, and the componentry is split first so that
			// modified and standard components are never merged together.
			fo.CommonBinding[] asb	= compareCommonBinding(oc.AxisSymmetricBinding, itemCount, oc);
			fo.CommonBinding[] fc	= compareCommonBinding(oc.getFasteningAngles(), itemCount, oc);
			fo.CommonBinding[] ab	= compareCommonBinding(oc.ArbitraryBinding, itemCount, oc);

			separateModified(oc.ComponentryBinding);
			m_cBnd	= compareCommonBinding(m_cBnd, itemCount, oc);//объединить одинаковые
			m_modBnd= compareCommonBinding(m_modBnd, itemCount, oc);
			// Nested estimates built for disassembly have _useParent set, so they skip this step
			// and the nesting stops at one level; the step is also skipped when the creator
			// reports Disassembly.
			if (oc.Disassembly == false && _useParent == false)
			{
				calculateDisassemblyPrice(oc, ab);
				calculateDisassemblyPrice(oc, m_cBnd);
			}
			// The price calls run after disassembly, so the nested cost has already been added to
			// each binding's price by the time PRICE.getPrice is called.
			calculteCommonBindingPrice(asb);
			calculteCommonBindingPrice(fc);
			calculteCommonBindingPrice(ab);
			calculteCommonBindingPrice(m_cBnd);
			calculteCommonBindingPrice(m_modBnd);

			List<fo.CommonBinding> items = new List<fo.CommonBinding>();
			if (asb != null) items.AddRange(asb);
			if (fc != null)	items.AddRange(fc);
			if (ab != null) items.AddRange(ab);
			// m_bnd is rebuilt from scratch here, replacing whatever it held, and is null when all
			// three groups are empty.
			m_bnd	= items.Count == 0 ? null : items.ToArray();
		}

		/// <summary>
		/// For each binding whose creator is a UserBinding, a nested estimate is filled from that
		/// binding alone, and its CalcPrice total is added to the binding's price, multiplied by
		/// the binding's currency exchange when a currency is set. Example: a total of 100 at
		/// exchange 2 adds 200.
		/// </summary>
		private void calculateDisassemblyPrice(fo.util.ObjectCreator oc,
			fo.CommonBinding[] cb)
		{
			if (cb == null)
				return;
			// One creator copy is reused for every binding in the loop.
			fo.util.ObjectCreator creator	= new fo.util.ObjectCreator(oc);
			for (int j = 0; j < cb.Length; j++)
			{
				if (!(cb[j].creator is fo.bnd.UserBinding))
					continue;
				EstimateData data	= new EstimateData();
				data._useParent		= true;
				// Each binding's creator is cast to UserBinding; items from other creators are
				// skipped above.
				data.initParentData(creator, (fo.bnd.UserBinding)cb[j].creator);
				if (cb[j].currency == null)
					cb[j].price	+= data.CalcPrice();
				else
					cb[j].price	+= data.CalcPrice() * cb[j].currency.exchange;
				// The nested sums are zeroed and clearBndSrc is called on the shared creator copy
				// before the next binding reuses it.
				data.cleanTotalPrice();
				data._useParent		= false;
				creator.clearBndSrc();
			}
		}
		//========================= общий подсчет цены =========================
		private void cleanTotalListObjectPrice(fo.material.ListObject lo)
		{
			if (lo == null)
				return;
			lo.countSum	= 0;
			lo.priceSum	= 0;
		}
		private void cleanTotalMaterialPrice(ArrayList vec)
		{
			for (int j = 0; j < vec.Count; j++)
			{
				fo.Material mat	= (fo.Material)vec[j];
				cleanTotalListObjectPrice(mat.m_matProp);
			}
		}
		private void cleanTotalProfileAssortmentPrice(ArrayList vec)
		{
			for (int j = 0; j < vec.Count; j++)
			{
				fo.ProfileAssortment prA	= (fo.ProfileAssortment)vec[j];
				cleanTotalListObjectPrice(prA.Assortment);
			}
		}
		private void cleanTotalOperationPrice(ArrayList vec)
		{
			for (int j = 0; j < vec.Count; j++)
				cleanTotalListObjectPrice((fo.material.OperationProp)vec[j]);
		}
		/// <summary>
		/// Zeros the count and price sums of the list objects behind every material, assortment and
		/// operation entry, and leaves the binding arrays alone.
		/// </summary>
		private void cleanTotalPrice()
		{
			cleanTotalMaterialPrice(m_materialCore);
			cleanTotalMaterialPrice(m_materialFace);
			cleanTotalMaterialPrice(m_materialEdge);
			cleanTotalMaterialPrice(m_materialProf);
			cleanTotalMaterialPrice(m_materialProfCover);
			cleanTotalMaterialPrice(m_materialAcc);
			cleanTotalProfileAssortmentPrice(m_assortment);
			cleanTotalOperationPrice(m_operation);
		}
		//вычисляются цены 
		private double calcTotalMaterialPrice(ArrayList vec)
		{ 
			// Items with properties use the property's price sum divided by its currency exchange,
			// so 300 at exchange 2 counts as 150; items without properties use their own priceSum
			// unconverted.
			double price	= 0;
			for (int j = 0; j < vec.Count; j++)
			{
				fo.Material mat	= (fo.Material)vec[j];
				if (mat.m_matProp == null)
					price	+= mat.priceSum;
				else
				{
					double op	= mat.m_matProp.priceSum;
					if (mat.m_matProp.currency != null)
						price	+= op / mat.m_matProp.currency.exchange;
					else
						price	+= op;
				}
			}
			return price;
		}
		private double calcTotalAssortmentPrice(ArrayList vec)
		{
			double price	= 0;
			for (int j = 0; j < vec.Count; j++)
			{
				fo.ProfileAssortment pa	= (fo.ProfileAssortment)vec[j];
				fo.material.Assortment assortment	= pa.Assortment;
				if (assortment == null)
					price	+= pa.Price;
				else
				{
					// The assortment sum is scaled by OverdraftKoef before conversion, so 100 with
					// a factor of 1.1 at exchange 2 gives 55; without an Assortment the entry's
					// Price is used.
					double ap	= assortment.priceSum * assortment.OverdraftKoef;
					if (assortment.Currency != null)
						price	+= ap / assortment.Currency.exchange;
					else
						price	+= ap;
				}
			}
			return price;
		}
		/// <summary>
		/// Sums the priceSum of each binding, divided by exchange when a currency is set; a null
		/// array gives 0.
		/// </summary>
		private double calculateBindingPrice(fo.CommonBinding[] bnd)
		{
			if (bnd == null)
				return 0;
			double price	= 0;
			for (int j = 0; j < bnd.Length; j++)
			{
				double pp		= bnd[j].priceSum;
				if (bnd[j].currency != null)
					price	+= pp / bnd[j].currency.exchange;
				else
					price	+= pp;
			}
			return price;
		}

		public double calcTotalOperationPrice(ArrayList vec)
		{
			double price	= 0;
			for (int j = 0; j < vec.Count; j++)
			{
				fo.material.OperationProp op	= (fo.material.OperationProp)vec[j];
				// Operation cost is count times unit price, for example 4 × 25 = 100, divided by
				// exchange when a currency is set.
				double df		= op.countSum * op.price;
				if (op.currency == null)
					price		+= df;
				else
					price		+= df / op.currency.exchange;
			}
			return price;
		}
		/// <summary>
		/// Adds the six material lists, the assortments, the operations and the three binding
		/// arrays, each already divided by exchange rates where set.
		/// </summary>
		private double CalcPrice()	//получить цену фурнитуры, плитных материалов и пр.
		{
			double price	= calcTotalMaterialPrice(m_materialCore);
			price			+= calcTotalMaterialPrice(m_materialFace);
			price			+= calcTotalMaterialPrice(m_materialEdge);
			price			+= calcTotalMaterialPrice(m_materialProf);
			price			+= calcTotalMaterialPrice(m_materialProfCover);
			price			+= calcTotalMaterialPrice(m_materialAcc);
			price			+= calcTotalAssortmentPrice(m_assortment);
			price			+= calcTotalOperationPrice(m_operation);
			price			+= calculateBindingPrice(m_bnd);
			price			+= calculateBindingPrice(m_cBnd);
			price			+= calculateBindingPrice(m_modBnd);
			return price;
		}
	}
}
