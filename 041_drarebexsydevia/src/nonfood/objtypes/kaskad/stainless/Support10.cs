using System;
using CyteRel.bCAD4;
using drarebex.sydevia.nonfood.objtypes;
using static SupportClass;

namespace drarebex.sydevia.nonfood.objtypes.kaskad.stainless
{
    /// <summary>
    /// Класс для реализации секции каскада с высотой боковин 1000
    /// </summary>
    public class Support10 : KaskadSection
    {
        public Support10()
            : base( )
        {
        }

        public Support10( int type ) : base( type ) { }

        /// <summary>
        /// Имя обьекта поперечины
        /// </summary>
        public override string BuckleObjAlias
        {
            // Sections of this height have no crossbar, beam or bottom; null marks the part as
            // absent for every known type.
            get
            {
            	switch (m_type)
            	{
						case SEC_1800_600:
						case SEC_1800_900:
						case SEC_2300_600:
						case SEC_2300_900:
							return null;
						default:
							throw new System.ApplicationException ("Unknown type");
					}
            }
        }

        /// <summary>
        /// Возвращает имя обьекта боковин
        /// </summary>
        public override string SupportObjAlias
        {
            get
            {
            	switch (m_type)
            	{
						// The support part depends only on length; the 600 and 900 widths share
						// it.
						case SEC_1800_600: return STAINLESS10_1800;
						case SEC_1800_900: return STAINLESS10_1800;
						case SEC_2300_600: return STAINLESS10_2300;
						case SEC_2300_900: return STAINLESS10_2300;
						default:
							throw new System.ApplicationException ("Unknown type");
					}
            }
        }

        /// <summary>
        /// Имя обьекта соединительная балка
        /// </summary>
        public override string SewObjAlias
        {
            get
            {
            	switch (m_type)
            	{
						case SEC_1800_600:
						case SEC_1800_900:
						case SEC_2300_600:
						case SEC_2300_900:
							return null;
						default:
							throw new System.ApplicationException ("Unknown type");
					}
            }
        }

        /// <summary>
        /// Имя обьекта ДНО
        /// </summary>
        public override string BottomObjAlias
        {
            get
            {
            	switch (m_type)
            	{
						case SEC_1800_600:
						case SEC_1800_900:
						case SEC_2300_600:
						case SEC_2300_900:
							return null;
						default:
							throw new System.ApplicationException ("Unknown type");
					}
            }
        }

        #region Transformations

        /// <summary>
        /// Возвращает матрицу трансформации обьекта левой боковины секции
        /// относительно секции
        /// </summary>
        /// <returns></returns>
        public override Tform getLeftSupportTform()
        {
            switch ( m_type )
            {
                case SEC_1800_600:
                    return getShiftTform( -SUPPORT_DELTAX_600, 0, 0 );
                case SEC_1800_900:
                    return getShiftTform( -SUPPORT_DELTAX_900, 0, 0 );
                case SEC_2300_600:
                    return getShiftTform( -SUPPORT_DELTAX_600, 0, 0 );
                case SEC_2300_900:
                    return getShiftTform( -SUPPORT_DELTAX_900, 0, 0 );
                default:throw new ApplicationException ( "Unknown type");
            }
        }

        /// <summary>
        /// Возвращает матрицу трансформации обьекта правой боковины секции
        /// относительно секции
        /// </summary>
        /// <returns></returns>
        public override Tform getRightSupportTform()
        {
            switch ( m_type  )
            {
                case SEC_1800_600:
                    return getShiftTform( SUPPORT_DELTAX_600, 0, 0 );
                case SEC_1800_900:
                    return getShiftTform( SUPPORT_DELTAX_900, 0, 0 );
                case SEC_2300_600:
                    return getShiftTform( SUPPORT_DELTAX_600, 0, 0 );
                case SEC_2300_900:
                    return getShiftTform( SUPPORT_DELTAX_900, 0, 0 );
               default: throw new ApplicationException ( "Unknown type");
            }
        }

        /// <summary>
        /// Возвращает матрицу трансформации обьекта поперечины секции
        /// относительно секции
        /// </summary>
        /// <returns></returns>
        public override Tform getBuckleTform()
        {
            switch ( m_type  )
            {
                case SEC_1800_600:
                case SEC_1800_900:
                case SEC_2300_600:
                case SEC_2300_900:
                    return null;
                default:throw new ApplicationException ( "Unknown type");
            }
        }

        /// <summary>
        /// Возвращает матрицу трансформации обьекта дна секции
        /// относительно секции
        /// </summary>
        /// <returns></returns>
        public override Tform getBottomTform()
        {
            switch ( m_type  )
            {
                case SEC_1800_600:
                case SEC_1800_900:
                case SEC_2300_600:
                case SEC_2300_900:
                    return null;
                default:throw new ApplicationException ( "Unknown type");
            }
        }


        /// <summary>
        /// Возвращает матрицу трансформации обьекта перегородки секции
        /// относительно секции
        /// </summary>
        /// <returns></returns>
        public override Tform getSewTform()
        {
            switch ( m_type  )
            {
                case SEC_1800_600:
                case SEC_1800_900:
                case SEC_2300_600:
                case SEC_2300_900:
                    return null;
               default:throw new ApplicationException ( "Unknown type");
            }
        }

        #endregion

        /// <summary>
        /// Проверяет испольуются ли разные обьекты боковин, т.е не осуществляется ли симметричность
        /// левой и правой боковин
        /// </summary>
        /// <returns></returns>
        public override bool HaveDiffSupport
        {
            get
            {
                // Both sides use the same support object.
                return false;
            }            
        }

        /// <summary>
        /// Возвращает правила для вставки списка обьектов, которые состоят из обьекта секций и обьета
        /// поперечин или других обьектов внутри секции и создает индивидуальные образы в зависимости
        /// от размеров оборудования - высота и ширина
        /// </summary>
        /// <returns></returns>
        public override InsertRulesList getSectionInsRules()
        {
            InsertRulesList list = new InsertRulesList();
            ulong[] buckleGUID = null;
            ulong[] secGUID = null;
            
            double endY;
            
            double[] dir;
            double[] arrY;
            
            switch ( m_type )
            {
                case SEC_1800_600:
                {
                    buckleGUID = RuleTypeEnum.KS_INS_BUCKLE_600;
                    secGUID = RuleTypeEnum.KS_INS_SEC_OBJ_600;
                    // For 1800: endY = 1800 − 87.5 = 1712.5; rows from 87.5 step 50 reach 1687.5,
                    // so 33 rows. For 2300: endY = 2212.5, giving 43 rows.
                    endY = LEN_1800 - INS_ENDDELTAY1;
                    break;
                }
                case SEC_2300_600:
                {
                    buckleGUID = RuleTypeEnum.KS_INS_BUCKLE_600;
                    secGUID = RuleTypeEnum.KS_INS_SEC_OBJ_600;
                    endY = LEN_2300 - INS_ENDDELTAY1;
                    break;
                }
                
                case SEC_1800_900:
                {
                    buckleGUID = RuleTypeEnum.KS_INS_BUCKLE_900;
                    secGUID = RuleTypeEnum.KS_INS_SEC_OBJ_900;
                    endY = LEN_1800 - INS_ENDDELTAY1;
                    break;
                }
                case SEC_2300_900:
                {
                    buckleGUID = RuleTypeEnum.KS_INS_BUCKLE_900;
                    secGUID = RuleTypeEnum.KS_INS_SEC_OBJ_900;
                    endY = LEN_2300 - INS_ENDDELTAY1;
                    break;
                }
                default: throw new ApplicationException ( "Unknown type");
            }            


            // Objects are inserted pointing along −Z, 12.5 behind the section plane.
            dir = new double[] { 0, 0, -1 };
            arrY = new double[] { INS_STARTY1, endY };
                        
            list.addRule( getSecInsertRule( INS_STARTY1, endY, INS_DELTAY,
                                            0, -INS_Z, dir, secGUID) );
             

            // Crossbar insert points go only at the first and last rows, 87.5 and endY, at z = 0.
            list.addRule( getSecInsertRule( arrY, 0, 0, buckleGUID ) );            
                        
            return list;
        }

        /// <summary>
        /// Возвращает правила для создания образа обьекта Левой и Правой боковины
        /// Если боковины симетричны, то создает непосредственно сам обьей
        /// </summary>
        /// <returns></returns>
        public override InsertRulesList getSupportInsRules()
        {
            // Supports, crossbars, bottom and beam need no image rules for this section type.
            return null;
        }

        /// <summary>
        /// Возвращает правила для создания образа обьекта Поперечины
        /// Если поперечины не испольуются, то создает null
        /// </summary>
        /// <returns></returns>
        public override InsertRulesList getBuckleInsRules()
        {
            return null;
        }        

        /// <summary>
        /// Возвращает правила для создания образа обьекта Дна
        /// Если дна не испольуются  , то создает null
        /// </summary>
        /// <returns></returns>
        public override InsertRulesList getBottomInsRules()
        {
            return null;
        }
        

        /// <summary>
        /// Возвращает правила для создания образа обьекта Перегородки
        /// Если перегородки не испольуются  , то создает null
        /// </summary>
        /// <returns></returns>
        public override InsertRulesList getSewInsRules()
        {
            return null;
        }
      
    }
}
