CREATE TABLE employee_Details (
    Person_Id TEXT(50) PRIMARY KEY,
    Person_Name TEXT(50),
    Department TEXT(50),
    Location TEXT(50),
    Branch TEXT(50),
    DOB DATETIME,
    Father_Name TEXT(50),
    Mother_Name TEXT(50),
    Address TEXT(255),
    finger_Image1 IMAGE,
    finger_Image2 IMAGE,
    finger_Image3 IMAGE,
    finger_Image4 IMAGE,
    finger_Image5 IMAGE,
    finger_Image6 IMAGE,
    finger_Image7 IMAGE,
    finger_Image8 IMAGE,
    finger_Image9 IMAGE,
    finger_Image10 IMAGE,
    Photo IMAGE
);

CREATE TABLE Device (
    Dev_LK TEXT(255),
    License_Key TEXT(255)
);
