using System;
using System.Collections;
using System.Collections.Generic;


using CyteRel.bCAD4;
using static SupportClass;

using drarebex.sydevia.nonfood.creator;
using System.Reflection;
using System.Windows.Forms;

namespace drarebex.sydevia.nonfood.objtypes
{
    /// <summary>
    /// Описывает секцию торгового оборудования
    /// Секция - это доступный для выбора на стеллаже элемент оборудования
    /// На секции могут размещаться другие обьекты
    /// 
    /// </summary>
    public abstract class Section
    {
        /// <summary>
        /// Written first in each section record by writeData so a reader can tell a section record
        /// from other elements in the stream.
        /// </summary>
        protected internal const string objName = "Section";

        /// <summary>
        /// Which supports a section gets when it is placed (the data mask of NonFoodShelving): a section added to the
        /// left of the shelving makes its left support and shares its right one, one added to the right the other way
        /// round, and the first section makes both.
        /// </summary>
        public const int PARENT_VIEW_LEFT = 1;
        public const int PARENT_VIEW_RIGHT = 2;
        public const int PARENT_VIEW_3D = 3;

        /// <summary>
        /// Источник секции - т.е. Стеллаж, к которому принадлежит Секция
        /// </summary>
        private NonFoodShelving  m_parent = null;

        /// <summary>
        /// тип секции
        /// </summary>
        protected internal int m_type = -1;
                             
      
        /// <summary>
        /// Матрица трансформации - описывает относительное положение секции
        /// на стеллаже и является левым нижним углом секции
        /// </summary>
        private Tform m_secTf = new Tform();

        /// <summary>
        /// Two 64-bit halves of a GUID, filled by generateUniqIdentifier or by readData, and saved
        /// under tag 1800.
        /// </summary>
        private ulong[] guid = new ulong[2];

        /// <summary>
        /// левая боковина
        /// </summary>
        protected internal SecObject m_leftSupport = null;

        /// <summary>
        /// правая боковина
        /// </summary>
        protected internal SecObject m_rightSupport = null;

        /// <summary>
        /// поперечина
        /// </summary>
        protected internal SecObject m_buckle = null;

        /// <summary>
        /// дно
        /// </summary>
        protected internal SecObject m_bot = null;

        /// <summary>
        /// соединительная балка
        /// </summary>
        protected internal  SecObject m_sew = null;

        /// <summary>
        /// вложенки для данного типа секций
        /// </summary>
        private List<SecObject> m_detail = new List<SecObject>();

        /// <summary>
        /// Neighbours on the shelving: setSectionTform chains this section to a neighbour, and
        /// transformSection leaves the left support in place when Prev is set.
        /// </summary>
        private Section m_next = null;
        private Section m_prev = null;

        /// <summary>
        /// Правила вставки обьектов в данный класс Секции
        /// </summary>
        private InsertRulesList m_insObjRules = null;    
       
        /// <summary>
        /// Конструктор
        /// </summary>
        protected internal Section( )
        {
        }

        /// <summary>
        /// Type selects a size variant in subclasses; every subclass switch throws
        /// ApplicationException for a value it does not know, so -1 from the parameterless
        /// constructor must be replaced before use, for example by readData.
        /// </summary>
        protected internal Section( int type )
            : this( )
        {
            m_type = type;
        }

        /// <summary>
        /// Имя таблицы в базе, где находяться значения коэффициентов высоты для секций
        /// </summary>
        public abstract string DataBaseTableName
        {
            get;
        }

        /// <summary>
        /// Имя обьекта поперечины
        /// </summary>
        public abstract string BuckleObjAlias
        {
            get;
        }

        /// <summary>
        /// Имя обьекта боковин
        /// </summary>
        public abstract string SupportObjAlias
        {
            get;
        }

        /// <summary>
        /// Имя обьекта соединительная балка
        /// </summary>
        public abstract string SewObjAlias
        {
            get;
        }

        /// <summary>
        /// Имя обьекта ДНО
        /// </summary>
        public abstract string BottomObjAlias
        {
            get;
        }        

        /// <summary>
        /// Возвращает матрицу трансформации обьекта левой боковины секции
        /// относительно секции
        /// </summary>
        /// <returns></returns>
        public abstract Tform getLeftSupportTform();


        /// <summary>
        /// Возвращает матрицу трансформации обьекта правой боковины секции
        /// относительно секции
        /// </summary>
        /// <returns></returns>
        public abstract Tform getRightSupportTform();

        /// <summary>
        /// Возвращает матрицу трансформации обьекта поперечины секции
        /// относительно секции
        /// </summary>
        /// <returns></returns>
        public abstract Tform getBuckleTform();

        /// <summary>
        /// Возвращает матрицу трансформации обьекта дна секции
        /// относительно секции
        /// </summary>
        /// <returns></returns>
        public abstract Tform getBottomTform();


        /// <summary>
        /// Возвращает матрицу трансформации обьекта перегородки секции
        /// относительно секции
        /// </summary>
        /// <returns></returns>
        public abstract Tform getSewTform();
        
        /// <summary>
        /// Проверяет испольуются ли разные обьекты боковин, т.е не осуществляется ли симметричность 
        /// левой и правой боковин
        /// </summary>
        /// <returns></returns>
        public abstract bool HaveDiffSupport
        {
            get;
        }

        /// <summary>
        /// Возвращает массив с guid блока вставка секции
        /// </summary>
        /// <returns></returns>
        public abstract ulong[] getSectionsInsGuid();

        /// <summary>
        /// Возвращает правила для вставки списка обьектов, которые состоят из обьекта секций и обьета
        /// поперечин или других обьектов внутри секции и создает индивидуальные образы в зависимости
        /// от размеров оборудования - высота и ширина
        /// </summary>
        /// <returns></returns>
        public abstract InsertRulesList getSectionInsRules();

        /// <summary>
        /// Возвращает правила для создания образа обьекта Левой и Правой боковины
        /// Если боковины симетричны, то создает непосредственно сам обьей
        /// </summary>
        /// <returns></returns>
        public abstract InsertRulesList getSupportInsRules();


        /// <summary>
        /// Возвращает правила для создания образа обьекта Поперечины
        /// Если поперечины не испольуются  , то создает null
        /// </summary>
        /// <returns></returns>
        public abstract InsertRulesList getBuckleInsRules();
 
        /// <summary>
        /// Возвращает правила для создания образа обьекта Дна
        /// Если дна не испольуются  , то создает null
        /// </summary>
        /// <returns></returns>
        public abstract InsertRulesList getBottomInsRules();

        /// <summary>
        /// Возвращает правила для создания образа обьекта Перегородки
        /// Если перегородки не испольуются  , то создает null
        /// </summary>
        /// <returns></returns>
        public abstract InsertRulesList getSewInsRules();

        /// <summary>
        /// Создает экземпляр объекта Section (или объекта наследника класса Section)
        /// по имени типа
        /// </summary>
        public static Section createSectionClassInstance( string qualifiedName, int type )
        {
            // Any failure (type not found, no int constructor, constructor threw, wrong cast)
            // returns null instead of throwing, so callers must check for null.
            Section ret;            
            
            try
            {
                // Type.GetType returns null for an unknown or unqualified name; the later member
                // call then throws and is caught, giving null.
                Type objType = Type.GetType(qualifiedName);
                ConstructorInfo inf = objType.GetConstructor( new Type[] { typeof(int) } );
                ret = (Section) inf.Invoke( new object[] { type } );                
            }
            catch ( System.Reflection.TargetInvocationException )
            {
                return null;
            }
            catch ( System.MethodAccessException )
            {
                return null;
            }
            catch ( Exception )
            {
                return null;
            }

            return ret;
        }

        /// <summary>
        /// Создает экземпляр объекта Section (или объекта наследника класса Section)
        /// по имени типа
        /// </summary>
        public static Section createSectionClassInstance( string qualifiedName )
        {
          try
            {
              // Needs a public parameterless constructor; a found type that is not a Section gives
              // null rather than a cast error.
              Type objType = Type.GetType(qualifiedName);

              object newObj = Activator.CreateInstance( objType );
              if ( newObj is Section )
              {
                return (Section) newObj;
              }
              return null;
          }
            catch ( Exception ) {}            
            return null;
        }

  
        /// <summary>
        /// Генерирует правило вставки для секции,когда левые и правые боковины однотипны
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="z"></param>
        /// <returns></returns>
        protected internal virtual InsPoint getOneSideSectionInsPoint( double x, double y, double z ) 
        {
            InsPointPoint ret = new InsPointPoint( new Tform() );
            ret.setPoint( new double[] { x, y, z } );

            return ret;
        }
        protected internal virtual InsPoint getOneSideSectionInsPoint( double x,  double[] y, double z )
        {
            InsPointPoints ret = new InsPointPoints( new Tform() );

            for ( int i = 0; i < y.Length; i++ )
            {
                ret.addPoint( new double[] { x, y[i], z } );
            }

            return ret;
        }

        /// <summary>
        /// The do/while always emits at least one row, even when startY &gt;= endY, and endY itself
        /// is excluded: startY 0, endY 100, deltaY 50 gives rows at 0 and 50. A deltaY of zero or
        /// less never ends when startY &lt; endY.
        /// </summary>
        protected internal virtual InsPoint getOneSideSectionInsPoint( double[] x,double startY, double endY, double deltaY, double z)
        {
            InsPointPoints ret = new InsPointPoints( new Tform() );
            double y = startY;
            do
            {                
                for ( int i = 0; i < x.Length; i++ )
                ret.addPoint( new double[] { x[i], y, z } );
                
                y+=deltaY;
            } while ( y < endY );

            return ret;
        }
        /// <summary>
        /// Генерирует правило вставки для секции
        /// </summary>
        /// <returns></returns>
        protected internal virtual InsPoint getTwoSideSectionInsPoint( double[] x, double startY, double endY, double deltaY,
                                                  double zF, double zB, double[] dirF, double[] dirB)
        {

            // Front and back points go into two separate direction series, so each point carries
            // its own insertion direction.
            InsPointPointsDir ret = new InsPointPointsDir( new Tform() );
            int dirFind = ret.addNewSeries( dirF );
            int dirBind = ret.addNewSeries( dirB );

            // Same loop rule as above: at least one row, endY excluded, and deltaY must be
            // positive.
            double y = startY;
            do
            {
                for ( int i = 0; i < x.Length; i++ )
                {
                    ret.addPoint( dirFind, new double[] { x[i], y, zF } );
                    ret.addPoint( dirBind, new double[] { x[i], y, zB } );
                }

                y+=deltaY;
            } while ( y < endY );

            return ret;
        }

        /// <summary>
        /// Устанавливает правила для создания обьекта секции
        /// </summary>
        /// <param name="list"></param>
        public virtual void setInsertRulesList( InsertRulesList list )
        {
            m_insObjRules = list;
        }

        /// <summary>
        /// Возвращает правила для создания обьекта секции
        /// </summary>
        /// <returns></returns>
        public virtual InsertRulesList getInsertRulesList()
        {
            return m_insObjRules;
        }


        #region get/set parent & child

        /// <summary>
        /// Возвращает ссылку на родительский стеллаж
        /// </summary>
        /// <returns></returns>
        public virtual NonFoodShelving getShelving()
        {
            return m_parent;
        }


        /// <summary>
        /// Возвращает id родительского стеллажа
        /// </summary>
        public int ParentShelvingId
        {
            get 
            { 
                // -1 means the section is not attached to a shelving yet.
                if ( m_parent == null )
                    return -1;

                return m_parent.ShelvingId;
            }
        }

        /// <summary>
        /// Устанавливает ссылку на родительский стеллаж к которому относится данная секция
        /// </summary>
        /// <param name="val"></param>
        public virtual void setParentShelving( NonFoodShelving val ) 
        {
            m_parent = val;
        }

        
        /// <summary>
        /// Следующая секция
        /// </summary>
        public Section Next
        {
            get{return m_next;}
            set{m_next = value;}
        }

        /// <summary>
        /// Предыдущая секция
        /// </summary>
        public Section Prev
        {
            get{return m_prev;}
            set{m_prev = value;}
        }
        #endregion

        /// <summary>
        /// Генерирует уникальный идентификатор (GUID) для данной секции
        /// </summary>
        public virtual void generateUniqIdentifier()
        {
            // Replaces any existing id; the GUID text is split into the two ulong halves.
            Utils.parseGUID( Win32Api.Ole32.CoCreateGuid().ToString(), guid );
        }

        /// <summary>
        /// Копирует уникальный идентификатор данной секции в storage
        /// </summary>
        /// <param name="storage">массив из двух элементов для идентификатора</param>
        public virtual void getIdentifier( ulong[] storage )
        {        
            // storage needs at least two elements, or IndexOutOfRangeException is thrown.
            storage[0] = guid[0];
            storage[1] = guid[1];            
        }

        /// <summary>
        /// Возвращает объект Tform описывающий положение Секции на стеллаже
        /// </summary>
        /// <returns></returns>
        public virtual Tform getSectionTform()
        {
            return m_secTf;
        }

        /// <summary>
        /// Обновляет сведения о материале обьектов секции
        /// </summary>
        public virtual void updateMaterial( bCADEditor ctxt )
        {
            if ( m_leftSupport!= null )
                m_leftSupport.updateMaterial( ctxt );
            
            if ( m_rightSupport != null )
                m_rightSupport.updateMaterial( ctxt );
            
            if ( m_buckle != null )
                m_buckle.updateMaterial( ctxt );
            
            if ( m_bot != null )
                m_bot.updateMaterial( ctxt );

            if ( m_sew != null )
                m_sew.updateMaterial( ctxt );

            // Detail objects are not null-checked, so a null entry in the detail list throws here.
            for ( int i = 0; i < m_detail.Count; i++ )            
            {   SecObject sec = m_detail[i];
                sec.updateMaterial( ctxt );                
            }
            
            // Data is written back after the materials change, so the drawing objects carry the
            // new values.
            toBCAD( );
        }

        /// <summary>
        /// <private> Обновляет матрицу положения секции на стеллаже</private>
        /// </summary>
        /// <param name="tf"></param>
        internal virtual void updateSectionTform( Tform tf )
        {            
            // tf is applied on top of the current placement, in place, not as a replacement; the
            // insert rules are then moved into the new world coordinate system.
            tf.tformTform( m_secTf, m_secTf );

            if ( m_insObjRules != null )
                m_insObjRules.updateObjectTform( Utils.changeDirInvArr( getSectionCoordSystem( ).getTform() ) );
        }


        /// <summary>
        /// <private>Возвращает тип секции</private>
        /// </summary>
        /// <returns></returns>
        public virtual int getSectionType()
        {
            return m_type;
        }


        #region writing & reading object data

        /// <summary>
        /// записывает данные секции в обьект
        /// </summary>
        private void writeSecObjectData( SecObject obj )
        {
            try
            {
                // Null parts and failures are swallowed, so toBCAD can be called with any of the
                // optional parts missing.
                obj.toBCAD( );
            }
            catch ( Exception ) {}
        }

        /// <summary>
        /// записывает данные секции в обьект
        /// </summary>
        protected internal virtual void toBCAD( )
        {
            writeSecObjectData( m_leftSupport );
            writeSecObjectData( m_rightSupport );
            writeSecObjectData( m_buckle );
            writeSecObjectData( m_bot );
            writeSecObjectData( m_sew );

            for ( int i = 0; i < m_detail.Count; i++ )
            {
                SecObject sec = m_detail[i];
                writeSecObjectData( sec );
            }
        }


        /// <summary>
        /// <private>записывает данные класса в поток</private>
        /// </summary>
        /// <param name="stream"></param>
        protected internal virtual void writeData( MemoryStream stream )
        {
            // Record layout: a leading 0, the name, then tagged fields (10 type, 1800 guid,
            // 1600/1601 matrices, 1000 insert rules) ending in -1. readData expects the same tags,
            // so the tag values must not change.
            stream.WriteInt( 0 );

            // имя обьекта            
            stream.WriteString( objName );

            // полное имя обьекта
            Utils.writeString( stream, 800, this.GetType().FullName );

            // тип секции
            Utils.writeInt( stream, 10, m_type );

            // id Секции
            stream.WriteInt( 1800 );
            stream.WriteInt( guid.Length );
            stream.WriteULongs( guid );

            // прямая матрица положения секции
            stream.WriteInt( 1600 );
            // The length is written before the values so the reader knows how many doubles follow;
            // readData reads them into the existing arrays, so the length must fit the matrix
            // size.
            stream.WriteInt( m_secTf.dir.Length );
            stream.WriteDoubles( m_secTf.dir );
            
            // обратная матрица положения секции
            stream.WriteInt( 1601 );
            stream.WriteInt( m_secTf.inv.Length );
            stream.WriteDoubles( m_secTf.inv );


            // запись правил вставки обьекта
            if ( m_insObjRules != null )
            {
                stream.WriteInt( 1000 );
                stream.WriteBytes( m_insObjRules.getBytes( ) );
            }
            
            stream.WriteInt( -1 );
        }

        /// <summary>
        /// Возвращает образую координатную систему для секции
        /// </summary>
        public virtual CoordSystem getSectionCoordSystem()
        {
            // The section placement is applied first, then the shelving placement, giving world
            // coordinates. m_parent must be set, or this throws NullReferenceException.
            CoordSystem ret = CoordSystem.identity();
          
            ret.transform( m_secTf, false ); // секция
            ret.transform( m_parent.getShelvingTf( ), false ); // стеллаж относительно паренета

            return ret;
        }


        /// <summary>
        /// <private>Считывает данные класса из потока
        /// Если возникла ошибка, то возвращается false, иначе - true</private>
        /// </summary>
        protected internal virtual bool readData( MemoryStream stream )
        {
            int typeReq;
            int count;
            int matrCount;

            try
            {
                // Reading stops at the -1 end tag. Unknown tags are skipped, so newer fields do
                // not break reading.
                while ( ( typeReq = stream.ReadInt() ) != -1 )
                {
                    switch ( typeReq )
                    {
                        case 10:
                            m_type = stream.ReadInt( );
                            break;

                        case 1800:
                            count = stream.ReadInt( );                            
                            // The stored count replaces the guid array, so its length follows the
                            // file, not the two elements set up in the constructor.
                            guid = stream.ReadULongs( count );
                            break;

                        case 1600:
                            matrCount = stream.ReadInt();                            
                            stream.ReadDoubles( m_secTf.dir, 0, matrCount );
                            break;

                        case 1601:
                            matrCount = stream.ReadInt();                            
                            stream.ReadDoubles( m_secTf.inv, 0, matrCount );                            
                            break;

                        case 1000:
                            // The rules are read with getSectionCoordSystem, so the parent
                            // shelving and the 1600/1601 matrices must already be set; this only
                            // holds if tag 1000 comes after the matrices, as writeData writes it.
                            string name = ElementReader.getElementName( stream );
                            if ( !name.Equals( "InsertRulesList" ) )
                                return false;

                            m_insObjRules = new InsertRulesList();
                            if ( !m_insObjRules.read( stream, getSectionCoordSystem() ) )
                                return false;
                            break;

                        default:
                            ElementReader.readWithSkip( typeReq, stream );
                            break;
                    }
                }
            }
            catch ( Exception )
            {
                // Any read exception, including a missing parent at tag 1000, is reported only as
                // false; fields read before the failure stay changed.
                return false;
            }

            return true;
        }

        #endregion

        protected internal virtual Tform getShiftTform( double dx, double dy, double dz )
        {
            Tform ret = new Tform( );
            ret.shift( dx, dy, dz );

            return ret;
        }        

        #region manipulate with SecObject

        /// <summary>
        /// Устанавливает в секции обьект левой боковины
        /// </summary>
        /// <param name="val"></param>
        public virtual void setLeftSupportObj( SecObject val )
        {
            // Assigning before the null check lets null clear the slot. ObjectType codes used
            // here: 1 support, 2 bottom, 3 crossbar, 4 connecting beam, 5 detail.
            m_leftSupport = val;

            if ( val == null )
                return;

            m_leftSupport = val;
            m_leftSupport.addOwnedSection( this );
            m_leftSupport.ObjectType = 1;
        }


        /// <summary>
        /// Устанавливает в секции обьект правой боковины
        /// </summary>
        /// <param name="val"></param>
        public virtual void setRightSupportObj( SecObject val )
        {
            m_rightSupport = val;

            if ( val == null )
                return;

            m_rightSupport.addOwnedSection( this );
            m_rightSupport.ObjectType = 1;
        }


        /// <summary>
        /// Устанавливает в секции обьект поперечины
        /// </summary>
        /// <param name="val"></param>
        public virtual void setBuckleObj( SecObject val )
        {
            m_buckle = val;

            if ( val == null )
                return;

            m_buckle.addOwnedSection( this );
            m_buckle.ObjectType = 3;
        }
        

        /// <summary>
        /// Устанавливает в секции обьект Дно
        /// </summary>
        /// <param name="val"></param>
        public virtual void setBotObj( SecObject val )
        {
            m_bot = val;

            if ( val == null )
                return;

            m_bot.addOwnedSection( this );
            m_bot.ObjectType = 2;
        }
        

        /// <summary>
        /// Устанавливает в секции обьект Перегородка
        /// </summary>
        /// <param name="val"></param>
        public virtual void setSewObj( SecObject val )
        {
            m_sew = val;

            if ( val == null )
                return;

            m_sew.addOwnedSection( this );
            m_sew.ObjectType = 4;
        }

        /// <summary>
        /// Возвращает ссылку на обьект левая боковина
        /// </summary>
        /// <returns></returns>
        public virtual SecObject getLeftSupportObj()
        {
            return m_leftSupport;
        }

        /// <summary>
        /// Возвращает ссылку на обьект правая боковина
        /// </summary>
        /// <returns></returns>
        public virtual SecObject getRightSupportObj()
        {
            return m_rightSupport;
        }
        /// <summary>
        /// Возвращает ссылку на обьект поперечина
        /// </summary>
        /// <returns></returns>
        public virtual SecObject getBuckleObj()
        {
            return m_buckle;
        }
        /// <summary>
        /// Возвращает ссылку на обьект дно
        /// </summary>
        /// <returns></returns>
        public virtual SecObject getBotObj()
        {
            return m_bot;
        }

        /// <summary>
        /// Возвращает ссылку на обьект перегородка
        /// </summary>
        /// <returns></returns>
        public virtual SecObject getSewObj()
        {
            return m_sew;
        }

        /// <summary>
        /// Добавляет в секцию новый "вложенный" обьект
        /// </summary>
        /// <param name="val"></param>
        protected internal virtual void addToDetailList( SecObject val )
        {
            m_detail.Add(val);
        }

          private void setChildObjects (SecObject parent)
          {
              if ( parent == null )
                  return;

              // Each main part is linked to all detail objects; setChildObjects() must run after
              // every main part is placed.
              parent.updateAttachForAllObjects(m_detail);              
          }

        /// <summary>
        /// устанавливает ассоциируемые (слой, версию, рабочую нагрузку) обьекты основным обьектам
        /// должна быть ОБЯЗАТЕЛЬНО вызвана, после того как для данной секции созданы и размеешены все 
        /// основные обьекты, кроме ТОВАРОВ
        /// </summary>
        protected internal virtual void setChildObjects()
        {
            setChildObjects (m_leftSupport);
            setChildObjects (m_rightSupport);
            setChildObjects (m_buckle);
            setChildObjects (m_bot);
            setChildObjects (m_sew);
            
            // Detail objects are also linked to each other, including each one to itself.
            for ( int i = 0; i < m_detail.Count; i++ )            
              m_detail[i].updateAttachForAllObjects(m_detail);

        }
        /// <summary>
        /// Устанавливает дополнительный обьект в секции
        /// </summary>
        /// <param name="val"></param>
        public virtual void setSectionObject( SecObject val )
        {
            addToDetailList( val );
            val.addOwnedSection( this );
            val.ObjectType = 5;
        }       


        /// <summary>
        /// проверяет одинаковы ли полки по полному имени класса
        /// </summary>
        /// <param name="sec"></param>
        /// <returns></returns>
        public virtual bool isCompatibleWith( Section sec )
        {            
            // Only the exact runtime class counts: the same class with a different m_type is
            // compatible, and a subclass is not.
            return ( sec.GetType().FullName.Equals ( this.GetType().FullName ) );
        }


        /// <summary>
        /// Ищем обьект  SecGroupObj
        /// </summary>
        /// <param name="id"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        private SecObject findObjectInSecGroupObj( int id, SecObject obj )
        {
            SecObject ret = null;
            
            if ( obj is SecGroupObj )            
              ret = ( ( SecGroupObj )obj )  .findObjectById( id ); 
          
            return ret;
        }

        /// <summary>
        /// Ищет обьект в секции по id обьекта
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public virtual SecObject findSecObjectById( int id )
        {
            // Search order is left, right, crossbar, bottom, beam, then details; the first match
            // wins, so an id shared by a shared support returns the first slot.
            SecObject findObj = null;

            if ( m_leftSupport != null )
            {
                if ( m_leftSupport.ObjId == id )
                    return m_leftSupport;

                findObj = findObjectInSecGroupObj( id, m_leftSupport );
            }
            
            if ( findObj != null ) 
                return findObj;

            if ( m_rightSupport != null )
            {
                if ( m_rightSupport.ObjId == id )
                    return m_rightSupport;

                findObj = findObjectInSecGroupObj( id, m_rightSupport );
            }
            
            if ( findObj != null ) 
                return findObj;

            if ( m_buckle != null )
            {
                if ( m_buckle.ObjId == id )
                    return m_buckle;

                findObj = findObjectInSecGroupObj( id, m_buckle );
            }

            if ( findObj != null ) 
                return findObj;

            if ( m_bot != null )
            {
                if ( m_bot.ObjId == id )
                    return m_bot;

                findObj = findObjectInSecGroupObj( id, m_bot );
            }
            
            if ( findObj != null ) 
                return findObj;

            if ( m_sew != null )
            {
                if ( m_sew.ObjId == id )
                    return m_sew;

                findObj = findObjectInSecGroupObj( id, m_sew );
            }

            if ( findObj != null ) 
              return findObj;

            for ( int i = 0; i < m_detail.Count; i++ )
            {
                SecObject obj = m_detail[i];
                
                if ( obj.ObjId == id )
                    return obj;
                
                obj = findObjectInSecGroupObj( id, obj );
                if ( obj != null ) 
                    return obj;
            }
            
            return null;
        }

        /// <summary>
        /// Удаляет обьект из предлъного списка в случае сопряжения
        /// </summary>
        /// <param name="obj"></param>
        protected internal virtual void deleteObjectFromChildList( SecObject obj )
        {
            m_detail.Remove( obj );
        }

        /// <summary>
        /// Заменяет обьект левой боковины на новый, переносит на него прикрепленные обьекты
        /// и удаляет старый обьект из модели
        /// </summary>
        /// <param name="obj"></param>
        public virtual void changeLeftSupportWith(SecObject obj)
        {
            if ( m_leftSupport != null )
            {
                // Attachments are moved to the new object before the old one is deleted from the
                // model, so they survive the swap. obj must not be null.
                obj.attachAllObjects( m_leftSupport );
                // этот кусок сделал для того чтобы избавиться от старого обьекта и от его прикрепленных 
                // к нему
                bCAD.deleteObject( m_leftSupport.ObjId );
                // и избежать использования при записи данных по данной секции
                m_leftSupport.removeOwnedSection( this );
            }
            
            m_leftSupport = obj;
            m_leftSupport.addOwnedSection( this );
            m_leftSupport.ObjectType = 1;
        }

        /// <summary>
        /// Заменяет обьект правой боковины на новый, переносит на него прикрепленные обьекты
        /// и удаляет старый обьект из модели
        /// </summary>
        /// <param name="obj"></param>
        public virtual void changeRightSupportWith(SecObject obj)
        {
            if ( m_rightSupport != null )
            {
                obj.attachAllObjects( m_rightSupport );
                // удалить из модели обьект
                bCAD.deleteObject( m_rightSupport.ObjId );

                m_rightSupport.removeOwnedSection( this );
            }

            m_rightSupport = obj;
            m_rightSupport.addOwnedSection( this );
            m_rightSupport.ObjectType = 1;
        }
        #endregion

        /// <summary>
        /// Устанавливает матрицу трансформации секции относительно другой секции
        /// </summary>
        /// <param name="prev"></param>
        /// <param name="insType"></param>
        public virtual void setSectionTform( Section prev, int insType )
        {
            // The first section, with no neighbour, sits at the shelving origin.
            if ( prev == null )
            {
                m_secTf.identity();
                return;
            }

            Tform secTf;
            Tform objTf;

            Tform prevTf = prev.getSectionTform();

            // insType 1 places this section to the left of prev, sharing prev's left support as
            // this section's right support; insType 2 places it to the right. Any other value
            // throws.
            if ( insType == 1 )
            {
                objTf = prev.getLeftSupportTform();
                secTf = getRightSupportTform( );                
            }
            else if ( insType == 2 )
            {
                objTf = prev.getRightSupportTform();
                secTf = getLeftSupportTform( );
            }
            else 
                throw new System.SystemException();

            // The shared support's world placement is prevTf times objTf. This section's placement
            // is that placement times the inverse of its own support offset, so both sections
            // point to the same support. For example, prev at identity with a right offset of +298
            // and a left offset of -298 gives a new section origin at x = 596.
            Tform prevSecTf = new Tform();
            prevTf.tformTform( prevSecTf, objTf ); // больше нужна матрица секции, чтобы переходить от одной секции к другой
            Tform.matrMatrix( m_secTf.dir, secTf.inv, prevSecTf.dir );
            Tform.matrMatrix( m_secTf.inv, prevSecTf.inv, secTf.dir );
        }


        public virtual void transformObject( SecObject obj, Tform tf )
        {
            int[] matObjId;
            matObjId = new int[] { obj.ObjId };
                       
            bCAD.transform( matObjId, null, false, tf);

            obj.transformCoordSystem( tf );
        }

        private void transformObjectWithChild( SecObject obj, Tform tf )
        {
          try
          {
            // Objects owned by another object are skipped; they move together with their owner.
            if ( obj.getOwnedObj() != null )
              return;

            transformObject( obj, tf );

            // Attached objects are not nested in the object, so each one is moved on its own.
            IEnumerator enumerator = obj.getAttachedObjects().GetEnumerator();
            while ( enumerator.MoveNext() ) // вложенные обьекты не вложены в обьект
            {
              SecObject childObj = (SecObject) enumerator.Current;
              transformObject( childObj, tf);
            }
          } catch ( Exception ) {}
        }
  

        private void deleteObject( SecObject obj )
        {
          try
          {
            obj.delete( this );
          }
          catch ( Exception ) {}
        }

        /// <summary>
        /// Трансформирует секцию
        /// </summary>
        /// <param name="tf"></param>
        public virtual void transformSection( Tform tf )
        {
            //перемещать левую боковину если она не привязана к соседней полке
            if  ( m_prev == null )
              transformObjectWithChild( m_leftSupport, tf );

      
            transformObjectWithChild( m_rightSupport, tf );
            transformObjectWithChild( m_buckle, tf );
            transformObjectWithChild( m_bot, tf );
            transformObjectWithChild( m_sew, tf );

            for ( int i = 0; i < m_detail.Count; i++ )
            { 
                SecObject obj = m_detail[i];
                this.transformObjectWithChild( obj, tf );
            }
        }

        /// <summary>
        /// Метод, который вызывается при удалении секции
        /// </summary>
        public virtual void delete()
        {
            // удалить правую боковину из модели
            m_rightSupport.deleteFromModel();
   
            deleteObject( m_leftSupport );
            deleteObject( m_buckle );
            deleteObject( m_bot );
            deleteObject( m_sew );

            for ( int i = 0; i < m_detail.Count; i++ )            
                deleteObject( m_detail[i] );
            
            m_detail.Clear();
        }     

        /// <summary>
        /// возвращает реальные габариты секции
        /// </summary>
        public virtual Fantom getFantom()
        {
            // SectionHelper gets null as its argument here; the measured size comes only from this
            // section.
            SectionHelper secHelp = new SectionHelper( null );                        
            return secHelp.getSectionFantom( this );            
        }


    }
}
