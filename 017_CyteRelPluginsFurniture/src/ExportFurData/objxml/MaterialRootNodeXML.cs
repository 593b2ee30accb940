/*
 * Groups up to nine material lists under one root node. The constructor stores each reference as
 * given, and any may be null. writeBody writes the non-null lists one level deeper in a fixed
 * order: core, face, back and edge board materials, then core, assortment and covering profile
 * materials, then material and operation additions. Each list is given its element name just
 * before it is written. Because this class has no writeElement of its own, the enclosing tag comes
 * from ElementXML.
 */
using System;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml {

  public class MaterialRootNodeXML : ElementXML {

    public const String DefaultTag = "MATERIALROOTNODE";

    public MaterialListXML coreBoardMat;
    public MaterialListXML faceBoardMat;
    public MaterialListXML backBoardMat;
    public MaterialListXML edgeBoardMat;
    public MaterialListXML coreProfileMat;
    public MaterialListXML assortmentProfile;
    public MaterialListXML coveringProfileMat;
    public MaterialListXML materialAdditioning;
    public MaterialListXML operationAdditioning;

    public MaterialRootNodeXML(MaterialListXML coreBoardMat, MaterialListXML faceBoardMat,
                               MaterialListXML backBoardMat, MaterialListXML edgeBoardMat,
                               MaterialListXML coreProfileMat, MaterialListXML assortmentProfile,
                               MaterialListXML coveringProfileMat,
                               MaterialListXML materialAdditioning,
                               MaterialListXML operationAdditioning) {
      this.coreBoardMat = coreBoardMat;
      this.faceBoardMat = faceBoardMat;
      this.backBoardMat = backBoardMat;
      this.edgeBoardMat = edgeBoardMat;
      this.coreProfileMat = coreProfileMat;
      this.assortmentProfile = assortmentProfile;
      this.coveringProfileMat = coveringProfileMat;
      this.materialAdditioning = materialAdditioning;
      this.operationAdditioning = operationAdditioning;
    }

    /// <summary>
    /// Assigning ElementName here overwrites any name the caller had set on the list objects, and
    /// skipping null lists means missing categories leave no element.
    /// </summary>
    public override void writeBody(string indent, SupportClass.DataStream stream) {
      String eIndent = indent + INDENTSTR;
      if (this.coreBoardMat != null) {
        this.coreBoardMat.ElementName = "COREBOARDMAT";
        this.coreBoardMat.writeElement(eIndent, stream);
      }
      if (this.faceBoardMat != null) {
        this.faceBoardMat.ElementName = "FACEBOARDMAT";
        this.faceBoardMat.writeElement(eIndent, stream);
      }
      if (this.backBoardMat != null) {
        this.backBoardMat.ElementName = "BACKBOARDMAT";
        this.backBoardMat.writeElement(eIndent, stream);
      }
      if (this.edgeBoardMat != null) {
        this.edgeBoardMat.ElementName = "EDGEBOARDMAT";
        this.edgeBoardMat.writeElement(eIndent, stream);
      }
      if (this.coreProfileMat != null) {
        this.coreProfileMat.ElementName = "COREPROFILEMAT";
        this.coreProfileMat.writeElement(eIndent, stream);
      }
      if (this.assortmentProfile != null) {
        this.assortmentProfile.ElementName = "ASSORTMENTPROFILE";
        this.assortmentProfile.writeElement(eIndent, stream);
      }
      if (this.coveringProfileMat != null) {
        this.coveringProfileMat.ElementName = "COVERINGPROFILEMAT";
        this.coveringProfileMat.writeElement(eIndent, stream);
      }
      if (this.materialAdditioning != null) {
        this.materialAdditioning.ElementName = "MATERIALADDITIONING";
        this.materialAdditioning.writeElement(eIndent, stream);
      }
      if (this.operationAdditioning != null) {
        this.operationAdditioning.ElementName = "OPERATIONADDITIONING";
        this.operationAdditioning.writeElement(eIndent, stream);
      }
    }
  }
}
