// The controller names the session status (TLabSessionStatus) under three more names; these
// aliases make them the same type, so a status read under one name compares with the others.
global using LabSessionStatusType = Quest.Tuning.Oracle.Queue.TLabSessionStatus;
global using LabSessionStatusEnum = Quest.Tuning.Oracle.Queue.TLabSessionStatus;
global using LabSessionStatus = Quest.Tuning.Oracle.Queue.TLabSessionStatus;
