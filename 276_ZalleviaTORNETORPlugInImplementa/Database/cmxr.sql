-- The CMXR catalog database (cmxr.sqlite) in its plainest working form: the schema GenericCmxrDatabase queries
-- and the rows the code looks up. cmxr.sqlite is built from this script (sqlite3 cmxr.sqlite < cmxr.sql).
CREATE TABLE OptionModules (Type TEXT PRIMARY KEY, XmlTemplate TEXT NOT NULL);
CREATE TABLE XmlTemplates (Name TEXT PRIMARY KEY, Template TEXT NOT NULL);
CREATE TABLE Files (Name TEXT PRIMARY KEY, Content TEXT NOT NULL);
CREATE TABLE TripodSizes (Type TEXT PRIMARY KEY, Config TEXT NOT NULL);
INSERT INTO OptionModules VALUES ('AI240a', '<module type-name="AI240a"><common-properties><node-id>0</node-id><parameter-list><parameter id="1"><value>[0]</value></parameter></parameter-list><comment></comment></common-properties><module-list><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><module type-name="Diagnosis"><module-list><channel><name></name><comment></comment></channel></module-list></module></module-list></module>');
INSERT INTO OptionModules VALUES ('AO240a', '<module type-name="AO240a"><common-properties><node-id>0</node-id><parameter-list><parameter id="1"><value>[0]</value></parameter></parameter-list><comment></comment></common-properties><module-list><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><module type-name="Diagnosis"><module-list><channel><name></name><comment></comment></channel></module-list></module></module-list></module>');
INSERT INTO OptionModules VALUES ('AM280a', '<module type-name="AM280a"><common-properties><node-id>0</node-id><parameter-list><parameter id="1"><value>[0]</value></parameter></parameter-list><comment></comment></common-properties><module-list><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><module type-name="Diagnosis"><module-list><channel><name></name><comment></comment></channel></module-list></module></module-list></module>');
INSERT INTO OptionModules VALUES ('AM280b', '<module type-name="AM280b"><common-properties><node-id>0</node-id><parameter-list><parameter id="1"><value>[0]</value></parameter></parameter-list><comment></comment></common-properties><module-list><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><module type-name="Diagnosis"><module-list><channel><name></name><comment></comment></channel></module-list></module></module-list></module>');
INSERT INTO OptionModules VALUES ('DI260a', '<module type-name="DI260a"><common-properties><node-id>0</node-id><parameter-list><parameter id="1"><value>[0]</value></parameter></parameter-list><comment></comment></common-properties><module-list><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><module type-name="Diagnosis"><module-list><channel><name></name><comment></comment></channel></module-list></module></module-list></module>');
INSERT INTO OptionModules VALUES ('DM272a', '<module type-name="DM272a"><common-properties><node-id>0</node-id><parameter-list><parameter id="1"><value>[0]</value></parameter></parameter-list><comment></comment></common-properties><module-list><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><module type-name="Diagnosis"><module-list><channel><name></name><comment></comment></channel></module-list></module></module-list></module>');
INSERT INTO OptionModules VALUES ('DM276a', '<module type-name="DM276a"><common-properties><node-id>0</node-id><parameter-list><parameter id="1"><value>[0]</value></parameter></parameter-list><comment></comment></common-properties><module-list><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><module type-name="Diagnosis"><module-list><channel><name></name><comment></comment></channel></module-list></module></module-list></module>');
INSERT INTO OptionModules VALUES ('DO272a', '<module type-name="DO272a"><common-properties><node-id>0</node-id><parameter-list><parameter id="1"><value>[0]</value></parameter></parameter-list><comment></comment></common-properties><module-list><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><module type-name="Diagnosis"><module-list><channel><name></name><comment></comment></channel></module-list></module></module-list></module>');
INSERT INTO OptionModules VALUES ('FM265a', '<module type-name="FM265a"><common-properties><node-id>0</node-id><parameter-list><parameter id="1"><value>[0]</value></parameter></parameter-list><comment></comment></common-properties><module-list><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><module type-name="Diagnosis"><module-list><channel><name></name><comment></comment></channel></module-list></module></module-list></module>');
INSERT INTO OptionModules VALUES ('FM265a_12', '<module type-name="FM265a_12"><common-properties><node-id>0</node-id><parameter-list><parameter id="1"><value>[0]</value></parameter></parameter-list><comment></comment></common-properties><module-list><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><module type-name="Diagnosis"><module-list><channel><name></name><comment></comment></channel></module-list></module></module-list></module>');
INSERT INTO OptionModules VALUES ('FM265a_64', '<module type-name="FM265a_64"><common-properties><node-id>0</node-id><parameter-list><parameter id="1"><value>[0]</value></parameter></parameter-list><comment></comment></common-properties><module-list><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><module type-name="Diagnosis"><module-list><channel><name></name><comment></comment></channel></module-list></module></module-list></module>');
INSERT INTO OptionModules VALUES ('MM240a', '<module type-name="MM240a"><common-properties><node-id>0</node-id><parameter-list><parameter id="1"><value>[0]</value></parameter></parameter-list><comment></comment></common-properties><module-list><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><module type-name="Diagnosis"><module-list><channel><name></name><comment></comment></channel></module-list></module></module-list></module>');
INSERT INTO OptionModules VALUES ('SM210a', '<module type-name="SM210a"><common-properties><node-id>0</node-id><parameter-list><parameter id="1"><value>[0]</value></parameter></parameter-list><comment></comment></common-properties><module-list><module type-name="Diagnosis"><module-list><channel><name></name><comment></comment></channel></module-list></module></module-list></module>');
INSERT INTO OptionModules VALUES ('SM250a', '<module type-name="SM250a"><common-properties><node-id>0</node-id><parameter-list><parameter id="1"><value>[0]</value></parameter></parameter-list><comment></comment></common-properties><module-list><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><module type-name="Diagnosis"><module-list><channel><name></name><comment></comment></channel></module-list></module></module-list></module>');
INSERT INTO OptionModules VALUES ('TM225a', '<module type-name="TM225a"><common-properties><node-id>0</node-id><parameter-list><parameter id="1"><value>[0]</value></parameter></parameter-list><comment></comment></common-properties><module-list><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><module type-name="Diagnosis"><module-list><channel><name></name><comment></comment></channel></module-list></module></module-list></module>');
INSERT INTO OptionModules VALUES ('TM240a', '<module type-name="TM240a"><common-properties><node-id>0</node-id><parameter-list><parameter id="1"><value>[0]</value></parameter></parameter-list><comment></comment></common-properties><module-list><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><channel><name></name><comment></comment></channel><module type-name="Diagnosis"><module-list><channel><name></name><comment></comment></channel></module-list></module></module-list></module>');
INSERT INTO OptionModules VALUES ('DPMaster', '<module type-name="DPMaster"><common-properties><node-id>0</node-id><parameter-list><parameter id="1"><value>[0]</value></parameter></parameter-list><comment></comment></common-properties><module-list></module-list></module>');
INSERT INTO XmlTemplates VALUES ('UpdateOutputsProgram', 'PROGRAM RC_OUTPUT_UPDATE
IF NOT RcIfIosMapped THEN
    RcIfIosMapped := TRUE;
END_IF;
END_PROGRAM
');
INSERT INTO XmlTemplates VALUES ('UpdateOutputsVariables', '<variables><![CDATA[VAR_GLOBAL
    RcIfIosMapped : BOOL;
END_VAR]]></variables>');
INSERT INTO XmlTemplates VALUES ('CoDeSysPlcContent', '<configuration><module type-name="CMXR"><module-list><module type-name="IO"><module-list><module type-name="OnboardIO"><common-properties><node-id>0</node-id></common-properties></module></module-list></module><module type-name="FxCanMaster"><common-properties><node-id>1</node-id></common-properties></module></module-list></module></configuration>');
INSERT INTO XmlTemplates VALUES ('CommunicationDefaultEntry', '<device guid="{557DE2F1-B3D3-11D2-81D9-006008E7DE53}"><instance-name><![CDATA[TORNETOR generated]]></instance-name><parameter-list><parameter id="1001">0.0.0.0</parameter></parameter-list></device>');
INSERT INTO Files VALUES ('iosystem_system.cfg', '[IO.ONBOARD:0]
CycleTime={CycleTime}
');
INSERT INTO TripodSizes VALUES ('expt45', '[MC.TRIPOD:0.Geometry]
F10=45
F20=0
F30=0
D10=22.5
D20=0
D30=0
P10=11.25
P20=0
P30=0
F11=45
F21=0
F31=0
D11=22.5
D21=0
D31=0
P11=11.25
P21=0
P31=0
F12=45
F22=0
F32=0
D12=22.5
D22=0
D32=0
P12=11.25
P22=0
P32=0
LL1=450
LL2=450
LL3=450
');
INSERT INTO TripodSizes VALUES ('expt70', '[MC.TRIPOD:0.Geometry]
F10=70
F20=0
F30=0
D10=35
D20=0
D30=0
P10=17.5
P20=0
P30=0
F11=70
F21=0
F31=0
D11=35
D21=0
D31=0
P11=17.5
P21=0
P31=0
F12=70
F22=0
F32=0
D12=35
D22=0
D32=0
P12=17.5
P22=0
P32=0
LL1=700
LL2=700
LL3=700
');
INSERT INTO TripodSizes VALUES ('expt95', '[MC.TRIPOD:0.Geometry]
F10=95
F20=0
F30=0
D10=47.5
D20=0
D30=0
P10=23.75
P20=0
P30=0
F11=95
F21=0
F31=0
D11=47.5
D21=0
D31=0
P11=23.75
P21=0
P31=0
F12=95
F22=0
F32=0
D12=47.5
D22=0
D32=0
P12=23.75
P22=0
P32=0
LL1=950
LL2=950
LL3=950
');
INSERT INTO TripodSizes VALUES ('expt120', '[MC.TRIPOD:0.Geometry]
F10=120
F20=0
F30=0
D10=60
D20=0
D30=0
P10=30
P20=0
P30=0
F11=120
F21=0
F31=0
D11=60
D21=0
D31=0
P11=30
P21=0
P31=0
F12=120
F22=0
F32=0
D12=60
D22=0
D32=0
P12=30
P22=0
P32=0
LL1=1200
LL2=1200
LL3=1200
');
