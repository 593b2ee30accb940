using System;
using System.Collections.Generic;
using System.Linq;
using CyteRel.bCAD4;
using drarebex.sys;

namespace drarebex.geom.g3D
{
  /// <summary>
  /// Описывает множество слоёв точек
  /// </summary>
  public class PointsLayersList : List<PointsSetLCS>
  {
    #region Описание данных

    private Point m_BasePointLCS;       //!< Базовая точка множества точек в ЛСК
    private Point m_BasePointWCS;       //!< Базовая точка множества точек в МСК
    private CoordinateSystem m_LocalCS; //!< ЛСК точек
    private PointsSetLCS m_BasePontsSet;//!< Текущий набор точек
    private int m_BasePointIndex;       //!< Текущий индекс
    private int m_BasePointSetIndex;    //!< Индекс текущего набора

    #endregion Описание данных

    #region Свойства

    /// <summary>
    /// Базовая точка множества точек
    /// </summary>
    public Point BasePoint
    {
      // In world coordinates when a local CS is set, otherwise the raw local point.
      get
      {
        if ( m_LocalCS != null )
          return BasePointWCS;
        return m_BasePointLCS;
      }
    }

    /// <summary>
    /// Базовая точка множества точек в ЛСК
    /// </summary>
    public Point BasePointLCS
    {
      get
      {
        return m_BasePointLCS;
      }
    }

    /// <summary>
    /// Базовая точка множества точек в МСК
    /// </summary>
    public Point BasePointWCS
    {
      get
      {
        // One cached instance is reused and overwritten on every read, so callers holding an
        // earlier result see it change.
        if ( m_BasePointWCS == null )
          m_BasePointWCS = new Point();
        // Recomputed from the local point each time so the result follows the current point and
        // CS.
        m_BasePointLCS.CopyTo( m_BasePointWCS );
        if ( m_LocalCS != null )
          m_BasePointWCS.ApplyTform( m_LocalCS, true );
        return m_BasePointWCS;
      }
    }

    /// <summary>
    /// ЛСК множества точек
    /// </summary>
    public CoordinateSystem LocalCS
    {
      get
      {
        return m_LocalCS;
      }
    }

    /// <summary>
    /// Текущий набор точек
    /// </summary>
    public PointsSet BasePontsSet
    {
      get
      {
        return m_BasePontsSet;
      }
    }

    /// <summary>
    /// Индекс текущей точки в наборе точек
    /// </summary>
    public int BasePointIndex
    {
      get
      {
        return m_BasePointIndex;
      }
    }

    /// <summary>
    /// Индекс текущего набора точек во множестве
    /// </summary>
    public int BasePointSetIndex
    {
      get
      {
        return m_BasePointSetIndex;
      }
    }

    #endregion Свойства

    #region Конструкторы и инициализация

    private void init()
    {
      // -1 marks "no current point"; the first LoadData of a set resets both indices to 0 and
      // syncs.
      m_BasePointIndex = m_BasePointSetIndex = -1;
      m_BasePointWCS = new Point();
      m_LocalCS = null;
    }

    public PointsLayersList()
    {
      init();
    }

    public PointsLayersList( Point basePoint, bool copy )
    {
      init();
      // A single point is wrapped into a one-point set; the identity CS created next becomes the
      // CS of that set.
      Point[] autoarr = { basePoint };
      PointsSetLCS tetraedr = new PointsSetLCS( autoarr, true );
      m_LocalCS = new CoordinateSystem();
      LoadData( tetraedr, copy );
      if ( Count > 0 )
        GoBasePointFirst();
    }

    public PointsLayersList( IEnumerable<PointsSetLCS> collection, bool copy )
      : this()
    {
      // The chained this() already ran init(); calling it again here has no further effect on a
      // fresh object.
      init();
      LoadData( collection, copy );
      if ( Count > 0 )
        GoBasePointFirst();
    }

    public PointsLayersList( double[][] triplets )
      : this()
    {
      init();
      LoadData( triplets );
      if ( Count > 0 )
        GoBasePointFirst();
    }

    #endregion Конструкторы и инициализация

    #region Работа с ТРИПЛЕТом

    /// <summary>
    /// Преобразование в полноценный триплет
    /// </summary>
    /// <returns>Полноценный массив точек или нулевая ссылка, если не удалось</returns>
    public virtual double[] ToTriplet()
    {
      //общий метод
      if ( m_LocalCS == null )
      {
        //только в ЛСК каждого набора точек
        int n = Count;
        // An empty list gives null, not an empty array.
        if ( n < 1 )
          return null;
        double[] tr;
        double[] newtr = new double[0];
        for ( int i = 0; i < n; ++i )
        {
          tr = this[i].ToTriplet();
          // Concat plus ToArray copies the whole buffer each step, so cost grows quadratically
          // with the number of sets.
          newtr = newtr.Concat( tr ).ToArray();
        }
        return newtr;
      }
      //только в ГСК при наличии ЛСК
      return ToTriplet( m_LocalCS, false );
    }

    /// <summary>
    /// Преобразование в полноценный триплет c учётом tform
    /// </summary>
    /// <param name="tf">Матрица</param>
    /// <param name="invers">Применить обратное преобразование</param>
    /// <returns>Полноценный массив точек или нулевая ссылка, если не удалось</returns>
    public virtual double[] ToTriplet( Tform tf, bool invers )
    {
      int n = Count;
      if ( n < 1 )
        return null;
      double[] tr;
      double[] newtr = new double[0];
      for ( int i = 0; i < n; ++i )
      {
        tr = this[i].ToTriplet( tf, invers );
        newtr = newtr.Concat( tr ).ToArray();
      }
      return newtr;
    }

    /// <summary>
    /// Присоединение нового слоя, если его ещё нет, без копирования
    /// </summary>
    /// <param name="triplet">Данные по трём точкам</param>
    public virtual void LoadData( double[] triplet )
    {
      if ( triplet == null )
        return;
      PointsSetLCS pointsSet = new PointsSetLCS( triplet );
      LoadData( pointsSet, false );
    }

    /// <summary>
    /// Присоединение нового слоя, если его ещё нет, без копирования
    /// </summary>
    /// <param name="triplets">Данные по всем слоям</param>
    public virtual void LoadData( double[][] triplets )
    {
      if ( triplets == null )
        return;
      // Each row becomes its own layer; a null row is passed on to the PointsSetLCS constructor as
      // is.
      for ( int k = triplets.Length, j = 0; j < k; ++j )
      {
        PointsSetLCS pointsSet = new PointsSetLCS( triplets[j] );
        LoadData( pointsSet, false );
      }
    }

    /// <summary>
    /// Присоединение нового слоя, если его ещё нет
    /// </summary>
    /// <param name="triplets">Данные по всем слоям</param>
    /// <param name="ln">Длина слоя</param>
    /// <param name="cs">ЛСК для меша</param>
    public virtual void LoadData( double[][] triplets, int ln, CoordinateSystem cs )
    {
      if ( triplets == null )
        return;
      // Integer division: trailing rows beyond a whole multiple of ln are dropped, e.g. 10 rows
      // with ln 3 make 3 layers and skip 1 row. ln must not be 0.
      int m = triplets.Length / ln;
      int u = 0;
      for ( int j = 0; j < m; ++j )
      {
        PointsSetLCS pointsSet = new PointsSetLCS();
        for ( int i = 0; i < ln; ++i )
          pointsSet.Add( new Point( triplets[u++] ) );
        // All layers made here share the same cs instance.
        pointsSet.LocalCS = cs;
        LoadData( pointsSet, false );
      }
    }

    /// <summary>
    /// Присоединение нового слоя, если его ещё нет
    /// </summary>
    /// <param name="pointsSet">Набор точек</param>
    /// <param name="copy">Копировать или связать данные</param>
    public virtual void LoadData( PointsSetLCS pointsSet, bool copy )
    {
      bool found = false;
      // Duplicates are judged by PointsSetLCS.Equals, so an equal set is silently skipped and
      // never copied or linked.
      for ( int i = 0; i < Count && !found; ++i )
        found = this[i].Equals( pointsSet );
      if ( !found )
      {
        PointsSetLCS newpointsSet;
        if ( copy )
          newpointsSet = new PointsSetLCS( pointsSet, copy );
        else
          newpointsSet = pointsSet;
        Add( newpointsSet );
        // A set without its own CS inherits the list CS at the time it is added.
        if ( newpointsSet.LocalCS == null )
          newpointsSet.LocalCS = m_LocalCS;
        bool start = false;
        if ( m_BasePointSetIndex < 0 )
        {
          //если нулл - указатель на базовую точку у пустого множества
          m_BasePointSetIndex = 0;
          start = true;
        }
        if ( m_BasePointIndex < 0 )
        {
          //если нулл - указатель на базовую точку у пустого множества
          m_BasePointIndex = 0;
          start = true;
        }
        // Only the first added set moves the current point; later sets leave it unchanged.
        if ( start )
          //инициаиция текущего множества и базовой точки
          GoBasePointSyncIndex();
      }
    }

    /// <summary>
    /// Присоединение нового слоя, если его ещё нет
    /// </summary>
    /// <param name="collection">Набор точек</param>
    /// <param name="copy">Копировать или связать данные</param>
    public virtual void LoadData( IEnumerable<PointsSetLCS> collection, bool copy )
    {
      if ( collection != null )
        foreach ( PointsSetLCS pointsSet in collection )
          LoadData( pointsSet, copy );
    }

    /// <summary>
    /// Присоединение нового слоя, если его ещё нет
    /// </summary>
    /// <param name="points">Массив наборов точек</param>
    /// <param name="copy">Копировать или связать данные</param>
    public virtual void LoadData( Point[][] points, bool copy )
    {
      if ( points == null || points.Length < 1 )
        return;
      for ( int k = points.Length, j = 0; j < k; ++j )
      {
        PointsSetLCS pointsSet = new PointsSetLCS( points[j], copy );
        LoadData( pointsSet, false );
      }
    }

    #endregion Работа с ТРИПЛЕТом

    #region Навигация по текущей точке

    /// <summary>
    /// Синхронизация данных по текущей точке по её индексам
    /// </summary>
    private void GoBasePointSyncIndex()
    {
      // Throws if the indices are out of range, so callers must set valid indices first. The list
      // CS is replaced by the CS of the current set.
      m_BasePontsSet = this.ElementAt( m_BasePointSetIndex );
      m_LocalCS = m_BasePontsSet.LocalCS;
      m_BasePointLCS = m_BasePontsSet.ElementAt( m_BasePointIndex );
    }

    /// <summary>
    /// Переход к определённой точке множества по индексам
    /// </summary>
    /// <param name="setIdx">Индекс множества точек</param>
    /// <param name="ptIdx">Индекс точки во множестве</param>
    private void GoBasePointByIndex( int setIdx, int ptIdx )
    {
      m_BasePointSetIndex = setIdx;
      m_BasePointIndex = ptIdx;
      GoBasePointSyncIndex();
    }

    /// <summary>
    /// Установка указателей на первое множество и первую точку
    /// </summary>
    public virtual void GoBasePointFirst()
    {
      // Requires at least one set with at least one point, otherwise ElementAt throws.
      m_BasePointSetIndex = m_BasePointIndex = 0;
      GoBasePointSyncIndex();
    }

    /// <summary>
    /// Установка указателей на последнее множество и последнюю точку
    /// </summary>
    public virtual void GoBasePointLast()
    {
      // On an empty list this gives -1 and ElementAt throws.
      m_BasePointSetIndex = Count - 1;
      m_BasePontsSet = this.ElementAt( m_BasePointSetIndex );
      m_BasePointIndex = m_BasePontsSet.Count - 1;
      GoBasePointSyncIndex();
    }

    /// <summary>
    /// Установка указателей на следующую точку
    /// </summary>
    /// <param name="keepSet">Ограничить в пределах одного множества</param>
    /// <param name="cycledSets">Циклический переход на другие множества</param>
    public virtual void GoBasePointNext( bool keepSet, bool cycledSets )
    {
      int i_pi = m_BasePointIndex + 1;
      // Past the end the point index wraps to 0 before any set change; GoBasePointSet may then
      // rescale that 0 for the new set.
      if ( i_pi >= m_BasePontsSet.Count )
      {
        //зацикливание
        m_BasePointIndex = 0;
        if ( !keepSet )
          //переходим к следующему множеству
          GoBasePointSetNext( cycledSets );
      }
      else
        m_BasePointIndex = i_pi;
      GoBasePointSyncIndex();
    }

    /// <summary>
    /// Установка указателей на предыдущую точку
    /// </summary>
    /// <param name="keepSet">Ограничить в пределах одного множества</param>
    /// <param name="cycledSets">Циклический переход на другие множества</param>
    public virtual void GoBasePointPred( bool keepSet, bool cycledSets )
    {
      int i_pi = m_BasePointIndex - 1;
      if ( i_pi < 0 )
      {
        // Set to the last index of the old set; GoBasePointSet then maps it to the last point of
        // the new set when lengths differ.
        m_BasePointIndex = m_BasePontsSet.Count - 1;
        if ( !keepSet )
          //переходим к следующему множеству
          GoBasePointSetPred( cycledSets );
      }
      else
        m_BasePointIndex = i_pi;
      GoBasePointSyncIndex();
    }

    /// <summary>
    /// Установка указателей на указанное множество
    /// </summary>
    /// <param name="idx">Индекс множества</param>
    /// <param name="cycled">Циклический переход на другие множества</param>
    public virtual void GoBasePointSet( int idx, bool cycled )
    {
      //корректировка выхода за границы множеств
      if ( idx < 0 )
        idx = cycled ? Count - 1 : 0;
      else if ( idx >= Count )
        idx = cycled ? 0 : Count - 1;
      //корректировка индекса в новом множестве
      if ( m_BasePointSetIndex != idx )
      {
        // Reads the old set by index before it changes; m_BasePointSetIndex must still be valid
        // here.
        int prevlen = this[m_BasePointSetIndex].Count;
        int curlen = this[idx].Count;
        if ( prevlen != curlen )
        {
          // Being on the last point keeps it on the last point of the new set.
          if ( m_BasePointIndex + 1 >= prevlen )
            //текущий указатель уже находится на последней точке множества
            //переводим его на последнюю точку нового множества
            m_BasePointIndex = curlen - 1;
          else
            //в остальных случаях представим, что множества растянуты по длине
            m_BasePointIndex = m_BasePointIndex * curlen / prevlen;
        }
        // With cycled false at an end, idx equals the current index and nothing moves.
        m_BasePointSetIndex = idx;
      }
      //синхронизация множества и индекса в нём
      GoBasePointSyncIndex();
    }

    /// <summary>
    /// Установка указателей на следующее множество
    /// </summary>
    /// <param name="cycled">Циклический переход</param>
    public virtual void GoBasePointSetNext( bool cycled )
    {
      GoBasePointSet( m_BasePointSetIndex + 1, cycled );
    }

    /// <summary>
    /// Установка указателей на предыдущее множество
    /// </summary>
    /// <param name="cycled">Циклический переход</param>
    public virtual void GoBasePointSetPred( bool cycled )
    {
      GoBasePointSet( m_BasePointSetIndex - 1, cycled );
    }

    #endregion Навигация по текущей точке

    /// <summary>
    /// Преобразует все множества точек по tform (ЛСК)
    /// </summary>
    /// <param name="tf">Матрица</param>
    /// <param name="invers">Учитывать обратность матрицы</param>
    public virtual void ApplyTform( Tform tf, bool invers )
    {
      // Each set is transformed in place; BasePointWCS reflects this on its next read.
      foreach ( PointsSetLCS pointsSet in this )
      {
        pointsSet.ApplyTform( tf, invers );
      }
    }

    /// <summary>
    /// Преобразует все точки по tform (ЛСК)
    /// </summary>
    /// <param name="tf">Матрица</param>
    /// <param name="invers">Учитывать обратность матрицы</param>
    public virtual void ApplyTformToPoints( Tform tf, bool invers )
    {
      foreach ( PointsSet pointsSet in this )
      {
        pointsSet.ApplyTform( tf, invers );
      }
    }

    /// <summary>
    /// Проверяет список на присутствие в нём указанной точки
    /// </summary>
    /// <param name="pt">Искомая точка</param>
    /// <returns>Присутствует в списке</returns>
    public virtual bool Contains( Point pt )
    {
      bool found = false;
      foreach ( PointsSetLCS pointsSet in this )
      {
        found = pointsSet.Contains( pt );
        if ( found )
          break;
      }

      return found;
    }

    /// <summary>
    /// Поиск и установка текущей точки во множестве
    /// </summary>
    /// <param name="pt">точка с координатами в ЛСК</param>
    /// <returns>Найдена ли точка</returns>
    public virtual bool GoPoint( Point pt )
    {
      bool found = false;
      for ( int i = 0; i < Count; ++i )
      {
        PointsSetLCS pointsSet = this[i];
        for ( int j = 0; j < pointsSet.Count; ++j )
        {
          // Only the first match in set-then-point order becomes current.
          if ( pt.Equals( pointsSet[j] ) )
          {
            GoBasePointByIndex( i, j );
            found = true;
            return found;
          }
        }
      }
      return found;
    }

    public override string ToString()
    {
      return
        base.ToString() + " " +
        Count + " " +
        drarebexStrings.MsgPoint3D;
    }

  }
}
