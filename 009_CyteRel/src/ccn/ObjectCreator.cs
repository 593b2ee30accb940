/*
 * Builds change rows for boards and profiles picked by object ids through an editor context. Run
 * fills two parallel sets from the same furniture objects: rows for hand editing and rows for
 * auto-coding. Rows judged equal are merged into the first such row, so one row can stand for many
 * objects. A getter returns null when Run has not run or found no objects of that kind.
 */
using System;
using System.Collections.Generic;

using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture;
using fo;


namespace ccn {
    public class ObjectCreator {
        private int[]           m_idBoards;
        private int[]           m_idProfiles;
        private bCADEditor  m_ctxt;
        private BaseChange[]    m_boards;
        private BaseChange[]    m_profiles;
        private BaseChange[]    m_boardsAuto;
        private BaseChange[]    m_profilesAuto;

        public ObjectCreator(bCADEditor ctxt, int[] idBoards, int[] idProfiles) {
            m_ctxt = ctxt;
            m_idBoards = idBoards;
            m_idProfiles = idProfiles;
        }

        public virtual void Run() {
            createBoards();
            createProfiles();
        }
        public          BaseChange[] getBoardsObj() { return m_boards; }
        public          BaseChange[] getProfilesObj() { return m_profiles; }
        public virtual  BaseChange[] getBoardsObjForAutoCode() { return m_boardsAuto; }
        public virtual  BaseChange[] getProfilesObjForAutoCode() { return m_profilesAuto; }

        private void addBoardObject(List<BaseChange> storage, BoardObject[] boards, bool autoCode) {
            if(boards == null) return;
            // Every board gets its own row here; merging into shared rows happens later in
            // addBaseChangeToVec.
            for(int iii = 0; iii < boards.Length; iii++) storage.Add(new BoardChange(boards[iii], autoCode));
        }

        private void addProfileObject(List<ProfileChange> storage, Profile[] profiles, bool autoCode) {
            if(profiles == null) return;
            for(int iii = 0; iii < profiles.Length; iii++) storage.Add(new ProfileChange(profiles[iii], autoCode));
        }

        private void getBoardData(int[] id, List<BaseChange> handCode, List<BaseChange> autoCode) {
            SmpBoard[] smpBoards = fo.SmpBoard.createObjectsFromArray(m_ctxt, id);
            FigBoard[] figBoards = fo.FigBoard.createObjectsFromArray(m_ctxt, id);
            BentBoard[] bentBoards = fo.BentBoard.createObjectsFromArray(m_ctxt, id);
            // Each board goes into both lists in the same order, so the two lists stay
            // index-aligned for createBoards.
            addBoardObject(handCode, smpBoards, false);
            addBoardObject(handCode, figBoards, false);
            addBoardObject(handCode, bentBoards, false);
            addBoardObject(autoCode, smpBoards, true);
            addBoardObject(autoCode, figBoards, true);
            addBoardObject(autoCode, bentBoards, true);
        }

        private void getProfileData(int[] id, List<ProfileChange> handCode, List<ProfileChange> autoCode) {
            Profile[] profiles = fo.Profile.createObjectsFromArray(m_ctxt, id);
            addProfileObject(handCode, profiles, false);
            addProfileObject(autoCode, profiles, true);
        }

        private void addBaseChangeToVec(BaseChange bc, List<BaseChange> vec) {
            if(bc == null) return;
            // IndexOf finds a match through the rows' overridden Equals. For boards, hand rows
            // match on their first object, and auto-code rows match on content with the code left
            // out. With AllDifferent on, no search is made and every row stays separate.
            int index = ChangeCodeNameSettings.Default.AllDifferent ? -1 : vec.IndexOf(bc);
            if(index >= 0) {
                BaseChange bcPrev = (BaseChange)vec[index];
                // The duplicate's objects join the earlier row and the duplicate is dropped, so
                // that row's name and code are later applied to all of them.
                bcPrev.addObject(bc);
            } else {
                vec.Add(bc);
            }
        }

        private void createBoards() {
            if((m_idBoards == null) || (m_idBoards.Length == 0)) return;
            List<BaseChange>  boardsCur = new List<BaseChange>();
            List<BaseChange>  boardsAuto = new List<BaseChange>();
            getBoardData(m_idBoards, boardsCur, boardsAuto);
            // When no boards are found, m_boards and m_boardsAuto stay null.
            if(boardsCur.Count == 0) return;
            List<BaseChange>  boards = new List<BaseChange>();
            List<BaseChange>  boardsAutoCode = new List<BaseChange>();
            // One index serves both lists, which relies on getBoardData filling them to equal
            // length. Each list merges on its own, so the two can end with different row counts.
            for(int iii = 0, rrr = boardsCur.Count; iii < rrr; iii++) {
                addBaseChangeToVec(boardsCur[iii], boards);
                addBaseChangeToVec(boardsAuto[iii], boardsAutoCode);
            }
            m_boards = new BaseChange[boards.Count];
            boards.CopyTo(m_boards);
            m_boardsAuto = new BaseChange[boardsAutoCode.Count];
            boardsAutoCode.CopyTo(m_boardsAuto);
        }

        private void createProfiles() {
            if((m_idProfiles == null) || (m_idProfiles.Length == 0)) return;
            List<ProfileChange> profilesCur = new List<ProfileChange>();
            List<ProfileChange> profilesAuto = new List<ProfileChange>();
            getProfileData(m_idProfiles, profilesCur, profilesAuto);
            // When no profiles are found, m_profiles and m_profilesAuto stay null.
            if(profilesCur.Count == 0) return;
            List<BaseChange>  profiles = new List<BaseChange>();
            List<BaseChange>  profilesAutoCode = new List<BaseChange>();
            for(int iii = 0, rrr = profilesCur.Count; iii < rrr; iii++) {
                addBaseChangeToVec(profilesCur[iii], profiles);
                addBaseChangeToVec(profilesAuto[iii], profilesAutoCode);
            }
            m_profiles = profiles.ToArray();
            m_profilesAuto = profilesAutoCode.ToArray();
        }
    }
}
