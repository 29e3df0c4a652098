/*
 * Serializes an XMLRace tree to an XML file. createXML deletes any existing file at the path and
 * builds a new document with an EVVOLIA_Manager root and a declaration. It appends one Race
 * element with the race fields, then one Flyer per member with a positive id, each holding its
 * Clock elements and their Pigeon elements, and saves. Three small helpers create the elements.
 * The distance unit comes from Setup.getInstance().CheckMarkers rather than from the race data,
 * and any exception makes createXML return false.
 */
using System;
using System.Xml;
using System.IO;

namespace Evvolia
{
    /// <summary>
    /// Writes an XMLRace with its flyers, clocks and pigeons to an XML file under the root
    /// EVVOLIA_Manager.
    /// </summary>
    class XML
    {
        /// <summary>
        /// Version, encoding and standalone values passed to the XML declaration.
        /// </summary>
        private string CODE = "utf-8";
        private string STANDALONE = "yes";
        private string VERSION = "1.0";

        public XML()
        {
        }

        /// <summary>
        /// Returns true once the document is saved and false if anything throws, including a failed
        /// delete or save; on false, a file that was at path may already be gone.
        /// </summary>
        public bool createXML(XMLRace race, string path)
        {
            try
            {
                //delete file, if exist
                if (File.Exists(path))
                {
                    File.Delete(path);
                }

                XmlDocument doc = new XmlDocument();
                // With no resolver, loading does not fetch external entities or DTDs.
                doc.XmlResolver = null;

                XmlNode newRoot;

                try
                {
                    // The file was deleted just above, so this load normally throws and the catch
                    // builds a fresh root; the loaded-root branch is reached only if a file
                    // appears at path in between.
                    doc.Load(path);
                    newRoot = doc.DocumentElement;
                }
                catch (Exception)
                {
                    // c Create the root element.
                    newRoot = doc.CreateElement("EVVOLIA_Manager");
                    doc.AppendChild(newRoot);
                    // Create the required nodes.
                    XmlDeclaration xmldecl;
                    // The declaration is created after the root and then inserted before it, so it
                    // still comes first in the saved file.
                    xmldecl = doc.CreateXmlDeclaration(VERSION, CODE, STANDALONE);

                    // Add the new node to the document.
                    doc.InsertBefore(xmldecl, newRoot);
                }

                XmlNode raceNode, subNode, memberNode, clockNode, pigeonNode;
                String filetype, distancestr;

                // Race children are written in this fixed order, and the Flyer elements follow
                // them.
                raceNode = doc.CreateNode(XmlNodeType.Element, "Race", "");
                raceNode.AppendChild(createInnerNode(doc, "Club", race.Association));
                raceNode.AppendChild(createInnerNode(doc, "Code", race.LiberationCode));
                raceNode.AppendChild(createInnerNode(doc, "Display", race.EVVOLIADisplay));
                raceNode.AppendChild(createInnerNode(doc, "LiberationSite", race.LiberationSites));
                raceNode.AppendChild(createInnerNode(doc, "LiberationTime", race.LiberationDate));

                foreach (XMLRaceMember rm in race.XMLRaceMember)
                {
                    // Members with id 0 or below are left out of the file entirely, together with
                    // their clocks and pigeons.
                    if (rm.id > 0)
                    {
                        memberNode = createOuterNode(doc, "Flyer");
                        memberNode.AppendChild(createInnerNode(doc, "FlyersName", rm.name));
                        memberNode.AppendChild(createInnerNode(doc, "LoftNumber", rm.loftnumber));
                        memberNode.AppendChild(createInnerNode(doc, "LoftLetter", rm.loftletter));
                        memberNode.AppendChild(createInnerNode(doc, "FlyersStreet", rm.strasse));
                        memberNode.AppendChild(createInnerNode(doc, "Town", rm.ort));
                        memberNode.AppendChild(createInnerNode(doc, "Postcode", rm.plz));
                        memberNode.AppendChild(createInnerNode(doc, "TelephoneNumber", rm.telefonnummer));

                        filetype = "";
                        distancestr = "";

                        // When CheckMarkers is true the metric form is used and miles is scaled by
                        // 1000, so miles 5 and yards 250 give 5250 with Format metric.
                        if (Setup.getInstance().CheckMarkers)
                        {
                            filetype = "metric";
                            distancestr = Convert.ToString(rm.yards + rm.miles * 1000);
                        }

                        else
                        {
                            filetype = "imperial";
                            // Imperial mode: 1760 yards make a mile, so 2 miles 100 yards gives
                            // 3620.
                            distancestr = Convert.ToString(rm.yards + rm.miles * (1760));
                        }

                        // Distance carries its unit as a Format attribute rather than as a child
                        // element.
                        memberNode.AppendChild(createAttributeNode(doc, "Distance", distancestr, filetype));
                        foreach (XMLRaceClock rc in rm.XMLRaceClock)
                        {
                            clockNode = createOuterNode(doc, "Clock");
                            clockNode.AppendChild(createInnerNode(doc, "SerialNumber", rc.SerialNumber));
                            clockNode.AppendChild(createInnerNode(doc, "MemberSet", rc.RaceSynchTime));
                            clockNode.AppendChild(createInnerNode(doc, "MasterCheck", rc.TimeMasterClock));
                            clockNode.AppendChild(createInnerNode(doc, "MemberCheck", rc.TimeModuleClock));

                            // Pigeons are nested inside their clock, and the clock is attached to
                            // the flyer only after all its pigeons are added.
                            foreach (RacePigeon rp in rc.RacePigeon)
                            {
                                pigeonNode = createOuterNode(doc, "Pigeon");
                                pigeonNode.AppendChild(createInnerNode(doc, "Association", rp.Association));
                                pigeonNode.AppendChild(createInnerNode(doc, "Birthyear", rp.GebJahr));
                                pigeonNode.AppendChild(createInnerNode(doc, "RegistrationLetter", rp.Regletter));
                                pigeonNode.AppendChild(createInnerNode(doc, "RegistrationNumber", rp.Regnumber));
                                pigeonNode.AppendChild(createInnerNode(doc, "Sex", rp.Sex));
                                pigeonNode.AppendChild(createInnerNode(doc, "ElectronicRing", rp.ElecNumber));
                                pigeonNode.AppendChild(createInnerNode(doc, "Colour", rp.Color));
                                pigeonNode.AppendChild(createInnerNode(doc, "Time", rp.ClockingTime));
                                pigeonNode.AppendChild(createInnerNode(doc, "Note", rp.Notes));
                                clockNode.AppendChild(pigeonNode);
                            }
                            memberNode.AppendChild(clockNode);
                        }
                        raceNode.AppendChild(memberNode);
                    }
                }
                // The Race element is attached to the root only after the whole tree is built, and
                // then the document is written to path.
                newRoot.AppendChild(raceNode);
                doc.Save(path);
            }
            catch
            {
                return false;
            }        
            
            return true;
        }

        /// <summary>
        /// Builds an element with no namespace and sets its text through InnerText, so characters
        /// such as &lt; and &amp; are escaped on save.
        /// </summary>
        private XmlNode createInnerNode(XmlDocument doc, string node, string text)
        {
            XmlNode newNode = doc.CreateNode(XmlNodeType.Element, node, "");
            newNode.InnerText = text;
            return newNode;
        }

        /// <summary>
        /// Builds an empty element that callers fill with child nodes.
        /// </summary>
        private XmlNode createOuterNode(XmlDocument doc, string node)
        {
            return doc.CreateNode(XmlNodeType.Element, node, "");
        }

        /// <summary>
        /// The attribute name is always Format; the attribute parameter supplies only its value,
        /// such as metric or imperial.
        /// </summary>
        private XmlNode createAttributeNode(XmlDocument doc, string node, string text, string attribute)
        {
            XmlNode newNode = doc.CreateNode(XmlNodeType.Element, node, "");
            newNode.InnerText = text;
            XmlAttribute attributeNode = doc.CreateAttribute("Format");
            attributeNode.InnerText = attribute;
            newNode.Attributes.Append(attributeNode);
            return newNode;
        }
    }
}
